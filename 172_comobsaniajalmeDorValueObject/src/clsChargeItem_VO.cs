using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 医疗机构诊疗项目
    /// </summary>
    [Serializable]
    public class clsChargeItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 产地
        /// </summary>
        public string m_strProducing;
        /// <summary>
        /// None of these references has an initializer, so each is null until it is set and must be
        /// filled before its members are read.
        /// </summary>
        public clsUnit_VO m_ItemUnit;
        public clsUnit_VO m_ItemOPUnit;
        public clsUnit_VO m_ItemIPUnit;
        /// <summary>
        /// These four slots share one type. Only the field name tells them apart, so they are not
        /// interchangeable.
        /// </summary>
        public clsChargeItemEXType_VO m_ItemOPCalcType;
        public clsChargeItemEXType_VO m_ItemIPCalcType;
        public clsChargeItemEXType_VO m_ItemOPInvType;
        public clsChargeItemEXType_VO m_ItemIPInvType;
        public clsUnit_VO m_DosageUnit;
        public clsUsageType_VO m_Usage;
        public clsCharegeItemCat_VO m_ItemCat;
        /// <summary>
        /// 门诊价格单位
        /// </summary>
        public string m_strOPUNIT = null;
        /// <summary>
        /// 是否自费
        /// </summary>
        public string m_strISSELFPAY_CHR = null;
        /// <summary>
        /// 门诊价格
        /// </summary>
        public string m_strOPPRICE = null;
        /// <summary>
        /// 住院价格单位
        /// </summary>
        public string m_strIPUNIT = null;
        /// <summary>
        /// 住院价格
        /// </summary>
        public string m_strIPPRICE = null;
        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strItemID = null;
        /// <summary>
        /// Held separately from m_strItemCode below. Nothing here links the two codes.
        /// </summary>
        public string m_strITEMOPCODE_CHR;
        /// <summary>
        /// 快捷码
        /// </summary>
        public string m_strItemCode = null;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strItemPYCode = null;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strItemWBCode = null;

        /// <summary>
        /// 医保项目编码
        /// </summary>
        public string m_strINSURANCEID_CHR;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemName = null;
        /// <summary>
        /// 项目原厂商ID
        /// </summary>
        public string m_strItemSrcID = null;
        /// <summary>
        /// Has no initializer and starts at 0.
        /// </summary>
        public int m_intSELFDEFINE_INT;
        /// <summary>
        /// 基本计价单位
        /// </summary>
        public decimal m_decPACKQTY_DEC;
        /// <summary>
        /// 项目原厂商
        /// </summary>
        public int m_intItemSrcType = 1;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strItemSpec = null;
        /// <summary>
        /// 零售价格
        /// </summary>
        public float m_fltItemPrice = 0;
        /// <summary>
        /// 出货价
        /// </summary>
        public float m_fltTradePrice = 0;
        /// <summary>
        /// These flags have no initializer and start at 0, unlike m_intItemSrcType and
        /// m_intCLINICTYPE_INT, which start at 1.
        /// </summary>
        public int m_intPOFLAG_INT;
        public int m_intISRICH_INT;
        public int m_intOPCHARGEFLG_INT;
        public int m_intIPCHARGEFLG_INT;
        /// <summary>
        /// 剂量
        /// </summary>
        public float m_strDosage = 0;
        /// <summary>
        /// 是否组合项目
        /// </summary>
        public int m_intIsGroupItem = 0;

        /// <summary>
        /// 获取费用类型名称
        /// </summary>
        public string m_strITEMSRCNAME_VCHR;
        /// <summary>
        /// 获取费用类型名称
        /// </summary>
        public string m_strITEMSRCTYPENAME_VCHR;
        /// <summary>
        /// 英文名称
        /// </summary>
        public string m_strEnglishName;
        /// <summary>
        /// 停用标志
        /// </summary>
        public int m_intStopFlag;

        /// <summary>
        /// 项目英文名称
        /// </summary>
        public string m_strITEMENGNAME_VCHR;
        /// <summary>
        /// 停用标志(0:启用1:停用)
        /// </summary>
        public int m_intIFSTOP_INT;
        /// <summary>
        /// The unit and total prices are strings, while m_fltItemPrice is float. Callers must parse
        /// them, so a non-numeric value fails there, not here.
        /// </summary>
        public string m_strPDCAREA_VCHR;
        public string m_strUNITPRICE;
        public string m_strTOTALPRICE;
        /// <summary>
        /// 指标值是否正常，门诊（0正常1警告2超限）
        /// </summary>
        public string m_strINSURANCETYPE;
        /// <summary>
        /// 指标值是否正常，住院（0正常1警告2超限）
        /// </summary>
        public string m_strINPINSURANCETYPE;
        /// <summary>
        /// Declared string despite the INT suffix.
        /// </summary>
        public string m_strAPPLY_TYPE_INT;
        /// <summary>
        /// 医保住院特殊标记0:非1:贵
        /// </summary>
        public string m_strITEMBIHCTYPE_CHR;
        /// <summary>
        /// 0:自选项目 1:必开项目
        /// </summary>
        public int m_intCLINICTYPE_INT = 1;
        /// <summary>
        /// 检查部位ID
        /// </summary>
        public string strCheckPartID;
        /// <summary>
        /// 医保单词限量
        /// </summary>
        public double m_dblBIHQTY_DEC = 0;
        /// <summary>
        /// 医保统筹类型（1:不统筹2:部分统筹3:统筹）
        /// </summary>
        public int m_intBIHTYPE_INT = 1;
        /// <summary>
        /// 是否含常规用法,用于自动展开医嘱，(1 不适用,更新缓存时间根据数据字典得到1 我院Ywlb.Cache该标志无效,2:非常规用法,3:常规用法)
        /// </summary>
        public int m_intCONTINUEUSETYPE_INT = 0;
        /// <summary>
        /// Has no initializer, so it is null until set.
        /// </summary>
        public string m_strCommName;
        /// <summary>
        /// 医嘱默认频次编码
        /// </summary>
        public string m_strDefaultFreq;
        /// <summary>
        /// 医嘱项目大类编码
        /// </summary>
        public string m_strORDERCATEID;
        /// <summary>
        /// 医嘱项目大类名称
        /// </summary>
        public string m_strORDERCATENAME;
        /// <summary>
        /// Differs from m_strORDERCATEID above only by case. C# keeps them as two separate fields,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public string m_strOrderCateID;
        
        /// <summary>
        /// 项目费用归属科室信息
        /// </summary>
        public com.obsania.jalmeDor.ValueObject.clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO;

        /// <summary>
        /// 保留用量
        /// </summary>
        public int m_intKeepUse;

        /// <summary>
        /// 以价换价前价格
        /// </summary>
        public float m_fltPrePrice = 0;
    }
}
