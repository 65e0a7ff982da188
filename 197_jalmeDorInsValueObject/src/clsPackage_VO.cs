/*
 * Declares two Serializable classes, clsSZYBPackage_VO and clsSZYBChargeItemPackage_VO, neither
 * named after the file. Each has fifteen string fields starting as string.Empty, no base class and
 * no methods. The two share twelve field names: bkm075, bkm076, bka956, ake001, ake002, ake003,
 * bkm017, akc226, aae030, aae031, aae396 and aae013. Each class has three fields of its own.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    //非共享接口，因为结算和取消的时候需要区别值
    /// <summary>
    /// 属性数据来源：T_BL_CLINICITEM_PACKAGE
    /// </summary>
    [Serializable]
    public class clsSZYBPackage_VO
    {
        public string bkm075 = string.Empty;
        public string bkm076 = string.Empty;
        /// <summary>
        /// bkm077, cka303 and cka304 are this class's own fields; clsSZYBChargeItemPackage_VO has
        /// bkf201, bkf202 and akc225 instead.
        /// </summary>
        public string bkm077 = string.Empty;
        public string cka303 = string.Empty;
        public string cka304 = string.Empty;
        public string bka956 = string.Empty;
        public string ake001 = string.Empty;
        public string ake002 = string.Empty;
        public string ake003 = string.Empty;
        public string bkm017 = string.Empty;
        public string akc226 = string.Empty;
        public string aae030 = string.Empty;
        public string aae031 = string.Empty;
        public string aae396 = string.Empty;
        public string aae013 = string.Empty;
    }
    /// <summary>
    /// 属性数据来源： Ins_Bl_ChargeitemPackage
    /// </summary>
    [Serializable]
    public class clsSZYBChargeItemPackage_VO
    {
        public string bkm075 = string.Empty;
        public string bkm076 = string.Empty;
        /// <summary>
        /// bkf201, bkf202 and akc225 set this class apart. Its other twelve fields have the same
        /// names as in clsSZYBPackage_VO, so a copy by name between the two fills all twelve.
        /// </summary>
        public string bkf201 = string.Empty;
        public string bkf202 = string.Empty;
        public string akc225 = string.Empty;
        public string ake001 = string.Empty;
        public string ake002 = string.Empty;
        public string ake003 = string.Empty;
        public string bkm017 = string.Empty;
        public string akc226 = string.Empty;
        public string bka956 = string.Empty;
        public string aae030 = string.Empty;
        public string aae031 = string.Empty;
        public string aae396 = string.Empty;
        public string aae013 = string.Empty;
    }
}
