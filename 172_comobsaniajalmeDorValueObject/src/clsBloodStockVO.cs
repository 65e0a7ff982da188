using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 输血库存VO
    /// </summary>
    [Serializable()]
    public class clsBloodStockVO : clsJALMEDOR_BaseVO
    {
        #region 属性
        /// <summary>
		/// 血液唯一编码
		/// </summary>
        public string m_strBLOOD_ID_CHR;
		/// <summary>
		/// 血液编码
		/// </summary>
        public string m_strBLOOD_KIND_ID_CHR;
		/// <summary>
		/// 血液名称
		/// </summary>
        public string m_strBLOOD_KIND_NAME_VCHR;
        /// <summary>
        /// This field holds the blood type, while the Rh type is kept in the next field. Both are
        /// free strings with no enum behind them, so matching code must compare the text exactly as
        /// it was stored. clsBloodUnitedVO embeds this class, so changing a field name here changes
        /// that serialized form too.
        /// </summary>
        public string  m_strBLOOD_TYPE_VCHR;        
		/// <summary>
		/// 血型
		/// </summary>
        public string m_strBLOOD_RH_TYPE_CHR;
		/// <summary>
		/// 采血日期
		/// </summary>
        public string m_strCOLLECTED_DAT;
		/// <summary>
		/// 有效期(天)
		/// </summary>
       public int  m_intVALIDITY_DATE_NUM;
		/// <summary>
		/// 有效至(年月日)
		/// </summary>
        public string m_strVALIDITY_DAT;
		/// <summary>
		/// 数量
		/// </summary>
        public float m_fltCAPACITY_NUM;
		/// <summary>
		/// 数量单位
		/// </summary>
        public string m_strCAPACITY_UNIT_VCHR;
		/// <summary>
		/// 血袋号
		/// </summary>
        public string m_strBLOOD_DONOR_VCHR;
		/// <summary>
		/// 血液来源
		/// </summary>
        public string m_strBLOOD_SOURCE_ID_CHR;
		/// <summary>
		/// 来源单位
		/// </summary>
        public string m_strBLOOD_SOURCE_NAME_VCHR;
		/// <summary>
		/// 库位
		/// </summary>
        public string m_strSTORE_POSITION_VCHR;
		/// <summary>
		/// 价格
		/// </summary>
        public float  m_fltBLOOD_IN_PRICE_NUM;
		/// <summary>
		/// 操作人
		/// </summary>
        public string m_strOPERATOR_ID_CHR;
		/// <summary>
		/// 操作人姓名
		/// </summary>
        public string m_strOPERATOR_NAME_VCHR;
		/// <summary>
		/// 入库时间
		/// </summary>
        public string  m_strSTORE_DAT;
		/// <summary>
		/// 备注
		/// </summary>
        public string m_strSUMMARY_VCHR;
        /// <summary>
        /// 状态
        /// </summary>
        public enmBIS_StockStatus m_enmSTATUS_INT;
        /// <summary>
        /// 更改时间
        /// </summary>
        public string m_strMODIFY_DAT;
        #endregion
    }
}
