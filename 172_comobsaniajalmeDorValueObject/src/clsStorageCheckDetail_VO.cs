using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsStorageCheckDetail_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsStorageCheckDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The unit has no initializer, so it starts null.
        /// </summary>
        public string m_strUnit;
        /// <summary>
        /// The ID fields start null, so readers must test for null before using them.
        /// </summary>
        public string m_strStorageCheckDetailID = null;
        public string m_strStorageCheckID = null;
        public string m_strRowNo = null;
        /// <summary>
        /// 库房ＩＤ
        /// </summary>
        public string m_strstorageID = null;
        /// <summary>
        /// 药品ＩＤ
        /// </summary>
        public string m_strMEDICINEID_CHR = "";
        /// <summary>
        /// The name and spec start as empty strings, unlike the ID fields above.
        /// </summary>
        public string m_strMEDICINENAME_VCHRR = "";
        public string m_strMEDSPEC_VCHR = "";
        /// <summary>
        /// 药品批次
        /// </summary>
        public string m_strSysLotNo = null;
        /// <summary>
        /// 账面数量
        /// </summary>
        public float m_fltCalcQty = 0;
        /// <summary>
        /// 盘点数量
        /// </summary>
        public float m_fltRealQty = 0;
        /// <summary>
        /// 进价
        /// </summary>
        public float m_fltBuyPrice = 0;
        /// <summary>
        /// 零售价
        /// </summary>
        public float m_fltSalePrice = 0;
        /// <summary>
        /// Empty by default, so an unset reason reads as empty rather than null.
        /// </summary>
        public string m_strCheckReason = "";
    }
}
