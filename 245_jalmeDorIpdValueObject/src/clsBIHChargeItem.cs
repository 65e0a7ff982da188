/*
 * Holds the data for one billable item as a serializable object with no behaviour: its
 * identifiers, lookup codes, spec, unit, price and a set of integer and decimal settings. Every
 * string field starts as an empty string except m_strDOSAGEUnit, and every number starts at 0, so
 * a new instance reads as blank until a caller fills it.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 收费项目
    /// </summary>
    [Serializable]
    public class clsBIHChargeItem
    {
        #region 公有字段
        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strItemID = string.Empty;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemName = string.Empty;
        /// <summary>
        /// 项目编码
        /// </summary>
        public string m_strItemCode = string.Empty;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCode = string.Empty;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCode = string.Empty;
        /// <summary>
        /// Has no doc comment; like the other strings it starts empty rather than null.
        /// </summary>
        public string m_strItemSrcID = string.Empty;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strSpec = string.Empty;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit = string.Empty;
        /// <summary>
        /// 价格
        /// </summary>
        public decimal m_dmlPrice = 0;
        /// <summary>
        /// These undocumented settings start at an empty string, 0 or 0m on a new instance, so 0
        /// here can mean either "set to 0" or "never filled".
        /// </summary>
        public string m_strItemIPCalcType = string.Empty;
        public string m_strItemIPInvType = string.Empty;
        /// <summary>
        /// Same name and type as the field documented as 是否贵重 on clsBIHOrder and clsBIHOrderDic,
        /// also defaulting to 0.
        /// </summary>
        public int m_intIsRich = 0;
        public int m_intCONTINUEUSETYPE_INT = 0;
        public int m_intITEMSRCTYPE_INT = 0;
        public int m_intIPNOQTYFLAG_INT = 0;
        public decimal m_dmlDOSAGE_DEC = 0;
        public int m_intIpchargeflg = 0;
        /// <summary>
        /// Has no initializer, so unlike every other string here it stays null until assigned;
        /// calling a method such as Trim on it before then throws.
        /// </summary>
        public string m_strDOSAGEUnit;
        public decimal m_dmlPACKQTY = 0;
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK = string.Empty;
        /// <summary>
        /// The same pair of names appears on clsBIHPatientCharge, where it also starts as empty
        /// strings.
        /// </summary>
        public string m_strINPINSURANCETYPE_VCHR = string.Empty;
        public string m_strINSURACEDESC_VCHR = string.Empty;
        /// <summary>
        /// 生产厂家
        /// </summary>
        public string m_strProductor = string.Empty;
        public string m_strMedinceId = string.Empty;
        #endregion
    }
}
