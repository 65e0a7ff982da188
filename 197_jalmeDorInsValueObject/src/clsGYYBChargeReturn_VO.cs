using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 返回的记录集
    /// </summary>
    [Serializable]
    public class clsGYYBChargeReturn_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 是否为住院统筹结算
        /// </summary>
        public bool blnZTJS = false;
        /// <summary>
        /// 异地长期、异地临时、连续进入下次
        /// </summary>
        public string strHoslizedtype = string.Empty;
        /// <summary>
        /// 总金额
        /// </summary>
        public string Allamount = string.Empty;
        /// <summary>
        /// 清算标识
        /// </summary>
        public string meditransnum = string.Empty;

        #region 共用的返回信息
        /// <summary>
        /// 医疗超额标准
        /// </summary>
        public string BeinHosViews = string.Empty;
        /// <summary>
        /// 起付标准
        /// </summary>
        public string DeduStand = string.Empty;
        /// <summary>
        /// 最高限额
        /// </summary>
        public string OverallLimit = string.Empty; 
        /// <summary>
        /// 统筹基金累计支付的费用总额
        /// </summary>
        public string AllAccPamount = string.Empty;
        /// <summary>
        /// 大额医疗费用补助支付的费用
        /// </summary>
        public string SpecialExpenses = string.Empty;
        /// <summary>
        /// 本年度统筹基金已支付总额
        /// </summary>
        public string PaysPamount = string.Empty;
        /// <summary>
        /// 本次统筹基金支付总
        /// </summary>
        public string AccPamount = string.Empty;
        /// <summary>
        /// 零类比例支付总额
        /// </summary>
        public string PaysPamount0 = string.Empty;
        /// <summary>
        /// 零类支付比例
        /// </summary>
        public string AccPamount0 = string.Empty;
        /// <summary>
        /// 一类比例支付总额
        /// </summary>
        public string PaysPamount5 = string.Empty;
        /// <summary>
        /// 一类支付比例
        /// </summary>
        public string AccPamount5 = string.Empty;
        /// <summary>
        /// 二类比例支付总额
        /// </summary>
        public string PaysPamount15 = string.Empty;
        /// <summary>
        /// 二类支付比例
        /// </summary>
        public string AccPamount15 = string.Empty;
        /// <summary>
        /// 自付金额
        /// </summary>
        public string OwnAmount = string.Empty;
        /// <summary>
        /// 统筹基金起付标准以上的自付费用及基金不予支付费用
        /// </summary>
        public string UltraLimits = string.Empty;
        /// <summary>
        /// 现金自付
        /// </summary>
        public string PayCash = string.Empty;
        /// <summary>
        /// 个人账户支付
        /// </summary>
        public string CardAmount = string.Empty;
        #endregion

        #region　住院独有的返回信息
        #region　每项的支付情况
        /// <summary>
        /// 人工器官
        /// </summary>
        public string RGT = string.Empty;
        /// <summary>
        /// 人工器官报销比例
        /// </summary>
        public string RGTBM = string.Empty;
        /// <summary>
        /// 人工器官统筹基金支付
        /// </summary>
        public string RGT10 = string.Empty;
        /// <summary>
        /// 人工器官个人账户支付
        /// </summary>
        public string RGT20 = string.Empty;
        /// <summary>
        /// 人工器官现金支付
        /// </summary>
        public string RGTO = string.Empty;

        /// <summary>
        /// 治疗费
        /// </summary>
        public string TRM = string.Empty;
        /// <summary>
        /// 治疗费报销比例
        /// </summary>
        public string TRMBM = string.Empty;
        /// <summary>
        /// 治疗费统筹基金支付
        /// </summary>
        public string TRM10 = string.Empty;
        /// <summary>
        /// 治疗费个人账户支付
        /// </summary>
        public string TRM20 = string.Empty;
        /// <summary>
        /// 治疗费现金支付
        /// </summary>
        public string TRMO = string.Empty;

        /// <summary>
        /// 手术费
        /// </summary>
        public string SGR = string.Empty;
        /// <summary>
        /// 手术费报销比例
        /// </summary>
        public string SGRBM = string.Empty;
        /// <summary>
        /// 手术费统筹基金支付
        /// </summary>
        public string SGR10 = string.Empty;
        /// <summary>
        /// 手术费个人账户支付
        /// </summary>
        public string SGR20 = string.Empty;
        /// <summary>
        /// 手术费现金支付
        /// </summary>
        public string SGRO = string.Empty;

        /// <summary>
        /// 床位费
        /// </summary>
        public string LBT = string.Empty;
        /// <summary>
        /// 床位费报销比例
        /// </summary>
        public string LBTBM = string.Empty;
        /// <summary>
        /// 床位费统筹基金支付
        /// </summary>
        public string LBT10 = string.Empty;
        /// <summary>
        /// 床位费个人账户支付
        /// </summary>
        public string LBT20 = string.Empty;
        /// <summary>
        /// 床位费现金支付
        /// </summary>
        public string LBTO = string.Empty;

        /// <summary>
        /// 一次性医用材料
        /// </summary>
        public string BDS = string.Empty;
        /// <summary>
        /// 一次性医用材料报销比例
        /// </summary>
        public string BDSBM = string.Empty;
        /// <summary>
        /// 一次性医用材料统筹基金支付
        /// </summary>
        public string BDS10 = string.Empty;
        /// <summary>
        /// 一次性医用材料个人账户支付
        /// </summary>
        public string BDS20 = string.Empty;
        /// <summary>
        /// 一次性医用材料现金支付
        /// </summary>
        public string BDSO = string.Empty;

        /// <summary>
        /// 成药费
        /// </summary>
        public string TCM = string.Empty;
        /// <summary>
        /// 成药费报销比例
        /// </summary>
        public string TCMBM = string.Empty;
        /// <summary>
        /// 成药费统筹基金支付
        /// </summary>
        public string TCM10 = string.Empty;
        /// <summary>
        /// 成药费个人账户支付
        /// </summary>
        public string TCM20 = string.Empty;
        /// <summary>
        /// 成药费现金支付
        /// </summary>
        public string TCMO = string.Empty;

        /// <summary>
        /// 西药费
        /// </summary>
        public string WSM = string.Empty;
        /// <summary>
        /// 西药费报销比例
        /// </summary>
        public string WSMBM = string.Empty;
        /// <summary>
        /// 西药费统筹基金支付
        /// </summary>
        public string WSM10 = string.Empty;
        /// <summary>
        /// 西药费个人账户支付
        /// </summary>
        public string WSM20 = string.Empty;
        /// <summary>
        /// 西药费现金支付
        /// </summary>
        public string WSMO = string.Empty;

        /// <summary>
        /// 护理费
        /// </summary>
        public string NSG = string.Empty;
        /// <summary>
        /// 护理费报销比例
        /// </summary>
        public string NSGBM = string.Empty;
        /// <summary>
        /// 护理费统筹基金支付
        /// </summary>
        public string NSG10 = string.Empty;
        /// <summary>
        /// 护理费个人账户支付
        /// </summary>
        public string NSG20 = string.Empty;
        /// <summary>
        /// 护理费现金支付
        /// </summary>
        public string NSGO = string.Empty;

        /// <summary>
        /// 检查费
        /// </summary>
        public string EXM = string.Empty;
        /// <summary>
        /// 检查费报销比例
        /// </summary>
        public string EXMBM = string.Empty;
        /// <summary>
        /// 检查费统筹基金支付
        /// </summary>
        public string EXM10 = string.Empty;
        /// <summary>
        /// 检查费个人账户支付
        /// </summary>
        public string EXM20 = string.Empty;
        /// <summary>
        /// 检查费现金支付
        /// </summary>
        public string EXMO = string.Empty;

        /// <summary>
        /// 化验费
        /// </summary>
        public string CHK = string.Empty; 
        /// <summary>
        /// 化验费报销比例
        /// </summary>
        public string CHKBM = string.Empty;
        /// <summary>
        /// 化验费统筹基金支付
        /// </summary>
        public string CHK10 = string.Empty;
        /// <summary>
        /// 化验费个人账户支付
        /// </summary>
        public string CHK20 = string.Empty;
        /// <summary>
        /// 化验费现金支付
        /// </summary>
        public string CHKO = string.Empty;

        /// <summary>
        /// 其他费
        /// </summary>
        public string OHR = string.Empty;
        /// <summary>
        /// 其他费报销比例
        /// </summary>
        public string OHRBM = string.Empty;
        /// <summary>
        /// 其他费统筹基金支付
        /// </summary>
        public string OHR10 = string.Empty;
        /// <summary>
        /// 其他费个人账户支付
        /// </summary>
        public string OHR20 = string.Empty;
        /// <summary>
        /// 其他费现金支付
        /// </summary>
        public string OHRO = string.Empty;

        /// <summary>
        /// 中药饮片
        /// </summary>
        public string PCM = string.Empty;
        /// <summary>
        /// 中药饮片报销比例
        /// </summary>
        public string PCMBM = string.Empty;
        /// <summary>
        /// 中药饮片统筹基金支付
        /// </summary>
        public string PCM10 = string.Empty;
        /// <summary>
        /// 中药饮片个人账户支付
        /// </summary>
        public string PCM20 = string.Empty;
        /// <summary>
        /// 中药饮片现金支付
        /// </summary>
        public string PCMO = string.Empty;
        #endregion

        #region　扩展字段新增
        /// <summary>
        /// 备用字段七
        /// </summary>
        public string SPM  = string.Empty;
        /// <summary>
        /// 备用报销比例 
        /// </summary>
        public string SPMBM  = string.Empty;
        /// <summary>
        /// 备用统筹基金支付
        /// </summary>
        public string SPM10  = string.Empty;
        /// <summary>
        /// 备用个人账户支付
        /// </summary>
        public string SPM20  = string.Empty;
        /// <summary>
        /// 备用现金支付字段
        /// </summary>
        public string SPMO  = string.Empty;
        #endregion
        #endregion
    }
}
