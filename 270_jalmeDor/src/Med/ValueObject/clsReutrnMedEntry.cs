using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 退药明细表实体]<br></br>
    /// </summary>
    [Serializable]
    public class clsReutrnMedEntry : clsJALMEDOR_BaseVO
    {
        #region V0变量定义

        /// <summary>
        /// 退药申请单ID
        /// </summary>
        public string m_strOUTPATRECIPEID_CHR;

        /// <summary>
        /// 退药条目序号
        /// </summary>
        public string m_strITEMID_CHR;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strITEMNAME_VCHR;

        /// <summary>
        /// 发药数量
        /// </summary>
        public double ORGAMOUT_DEC;

        /// <summary>
        /// 已退数量
        /// </summary>
        public double RETAMOUT_DEC;

        /// <summary>
        /// 退药批次数量
        /// </summary>
        public double m_dblLotsReturnAmount;

        /// <summary>
        /// 价格
        /// </summary>
        public double PRICE_DEC;

        /// <summary>
        /// 处方行号
        /// </summary>
        public double BILLROWNO_INT;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strUnit_chr;

        /// <summary>
        /// 药房ID
        /// </summary>
        public string m_strDrugStoreid_chr;

        /// <summary>
        /// 批号
        /// </summary>
        public string m_strSerialno;

        /// <summary>
        /// 只能退几个包装单位
        /// </summary>
        public double m_dblPackage;

        /// <summary>
        /// 收费标志
        /// </summary>
        public int m_intchargetype_int;

        /// <summary>
        /// 药品明细
        /// </summary>
        public string m_strMEDICINEID_CHR;

        /// <summary>
        /// 还可退药数量
        /// </summary>
        public double m_dblOPRETAMOUT_DEC;

        /// <summary>
        /// 可发药数量
        /// </summary>
        public double m_dblIPRETAMOUT_DEC;

        /// <summary>
        /// Unit scale starts at 0, not 1. Dividing by an unset double yields infinity or NaN rather
        /// than throwing.
        /// </summary>
        public double m_dblunitscale_dec = 0;
        /// <summary>
        /// The spec starts empty, while the fields above without initializers start null.
        /// </summary>
        public string m_strItemSpec = string.Empty;
        /// <summary>
        /// Return price is kept apart from PRICE_DEC and starts at zero.
        /// </summary>
        public double m_dblReturnPrice = 0;
        /// <summary>
        /// An int flag starting at 0; this class defines no values for it.
        /// </summary>
        public int m_intAdded = 0;
        #endregion

    }
}
