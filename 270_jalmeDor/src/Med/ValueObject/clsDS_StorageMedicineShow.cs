using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 入库药品信息?？？--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsDS_StorageMedicineShow : clsJALMEDOR_BaseVO    //药品信息
    {

        /// <summary>
        /// 药品ID
        /// MedicineID：药品ID
        /// </summary>
        public string m_strMEDICINEID_CHR;
	
		/// <summary>
		/// 药品代码MedicineCode:药品代码
		/// </summary>
		public string m_strASSISTCODE_CHR;
			
		/// <summary>
		/// 药品名称MedicineName：药品名称
		/// </summary>
		public string m_strMEDICINENAME_VCHR;
			
		/// <summary>
                        /// 药品规格MedSpec:药品规格
		/// </summary>
		public string m_strMEDSPEC_VCHR;
			
		/// <summary>
		/// 药品批号LotNO：药品批号
		/// </summary>
		public string m_strLOTNO_VCHR;
			
		/// <summary>
		/// 药品零售价 RetailPrice：药品零售价
		/// </summary>
		public decimal m_dcmOPRETAILPRICE_INT;
			
		
		/// <summary>
		/// 药品零售价 RetailPrice：药品零售价
		/// </summary>
		public decimal m_dcmIPRETAILPRICE_INT;

      
		/// <summary>
		/// 药品批发价WholaSalePrice：药品批发价
		/// </summary>
		public decimal m_dcmOPWHOLESALEPRICE_INT;

        /// <summary>
        /// 药品批发价WholaSalePrice：药品批发价
        /// </summary>
        public decimal m_dcmIPWHOLESALEPRICE_INT;


		/// <summary>
		/// 药品实际数量RealGross：药品实际数量
		/// </summary>
		public double m_dblOPREALGROSS_INT;

		/// <summary>
		/// 药品实际数量RealGross：药品实际数量
		/// </summary>
		public double m_dblIPREALGROSS_INT;

		/// <summary>
		/// 药品可用数量AvailGross：药品可用数量
		/// </summary>
		public double m_dblOPAVAILAGROSS_INT;
	
		/// <summary>
		/// 药品可用数量AvailGross：药品可用数量
		/// </summary>
		public double m_dblIPAVAILAGROSS_INT;

       
		/// <summary>
		/// 核算单位OpUnit：药品出库核算单位
		/// </summary>
		public string m_strOPUNIT_VCHR;

		/// <summary>
		/// 药品单位IPUnit：药品出库核算单位
		/// </summary>
		public string m_strIPUNIT_VCHR;
	
		/// <summary>
		/// 有效期ValidPeriod：药品有效期
		/// </summary>
		public DateTime m_dtmVALIDPERIOD_DAT;
		
		/// <summary>
		/// 药品生任商编码
		/// </summary>
		public string m_strPRODUCTORID_CHR;
		
		/// <summary>
		/// 最近入库单号
		/// </summary>
		public string m_strINSTOREID_VCHR;
		

		/// <summary>
		/// 药品当前入库日期
		/// </summary>
		public DateTime m_dtmINSTOREDATE_DAT;
		
		
		/// <summary>
		/// 出库数量 2005-8-4
		/// </summary>
		public double m_dblOutAmount;
		
		/// <summary>
		/// 药品序列号
		/// </summary>
		public long m_lngSERIESID_INT;

        /// <summary>
        /// 库存药品序列号
        /// </summary>
        public string m_strStorageseriesid_chr;

        /// <summary>
        /// 药品类型ID
        /// </summary>
        public string m_strMedicineTypeID_CHR;

        /// <summary>
        /// 每包装含几个小单位
        /// </summary>
        public double m_dblPACKQTY_DEC;

        /// <summary>
        /// Status has no initializer and starts at 0; this class defines no values for it. Each
        /// price and stock figure comes in an OP and an IP form, and the two charge flags are
        /// doubles, not ints. Per its summary, pack quantity counts the small units in one package.
        /// With a pack quantity of 10, 3 packages equal 30 small units. Pack quantity also starts
        /// at 0, so convert only after it has been set.
        /// </summary>
        public int m_intSTATUS;

        /// <summary>
        /// 药品货架ID
        /// </summary>
        public string m_strSTORAGERACKID_CHR;

        /// <summary>
        /// 药房ID
        /// </summary>
        public string m_strDRUGSTOREID_CHR;

        /// <summary>
        /// 门诊是否允许收费
        /// </summary>
        public double m_dblOPCHARGEFLG_INT;

        /// <summary>
        /// 扣费金额
        /// </summary>
        public double m_dblChargeAmount;

        /// <summary>
        /// 最后一次入库的入库ID
        /// </summary>
        public string m_strDSINSTOREID_VCHR;
        /// <summary>
        /// 住院是否允许收费
        /// </summary>
        public double m_dblIPCHARGEFLG_INT;
    }

  }
