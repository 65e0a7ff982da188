/*
 * Serializable value objects for maintaining organization, series, series-to-item mapping,
 * related-organization and result-template records. They have no behavior, only public fields, and
 * all of them inherit from clsJALMEDOR_BaseVO.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pe.ValueObject
{
    /// <summary>
    /// 文件描述:单位分公司维护值对象
    /// </summary>
    [Serializable]
    public class clsUnitEntry_VO : clsJALMEDOR_BaseVO
    {
        public string m_strUnitcode;
        public string m_strGroupcode;
        public int m_intFlag;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsUnitEntry_VO()
        {
            ;
        }
        /// <summary>
        /// Declared after the constructor but still an ordinary field; like the other string fields
        /// here it starts as null.
        /// </summary>
        public string m_strGroupname;
    }
    /// <summary>
    /// 文件描述: 系列内容值对象..
    /// </summary>
    [Serializable]
    public class clsItemSeries_VO : clsJALMEDOR_BaseVO
    {
        public string str_ClaassCode; //分类代码
        public string str_SerCode; //系列代码
        public string str_SerName; //系列名称
        /// <summary>
        /// Decimal despite the m_dbl prefix, so price and discount arithmetic stays exact in base
        /// 10 instead of binary floating point.
        /// </summary>
        public Decimal m_dblPrice;//价格
        public Decimal m_dblDiscount;//同此单位折扣
        public int m_intIsShow;//在其它系列中是否可显示

        public string str_EntCode;//单位编码

        public string str_EntName;//单位名称


        /// <summary>
        /// The exclusive price and price difference for one organization are kept beside the
        /// general price and discount, so a single object carries both rates.
        /// </summary>
        public Decimal m_dblCustomPrice;//专属价格
        public decimal m_dblDiscountDifference;      //专属差价
    }

    /// <summary>
    /// 文件描述:系列 -组合项目对应表值对象
    /// </summary>
    [Serializable]
    public class clsItemseries_entry_VO : clsJALMEDOR_BaseVO
    {
        public string m_strClasscode_chr;
        public string m_strSercode_chr;
        public string m_strGroupcode_chr;
        public string m_strunitcode_chr;
        public clsItemseries_entry_VO()
        {
            ;
        }
    }
    /// <summary>
    /// 文件描述:关联单位维护值对象..
    /// </summary>
    [Serializable]
    public class clsEnt_VO : clsJALMEDOR_BaseVO
    {
        public string m_strEntCode;
        public string m_strEntName;
        public string m_strPYCode;
        public string m_strWBCode;
        public string m_strTel;
        public string m_strFax;
        public string m_strAddr;
        public string m_strPostcode;
        public string m_strLncClass;
        public string m_strWorkOpers;
        public string m_strOperBank;
        public string m_strBankAccount;
        public string m_strDutyOper;
        public string m_strNote;
        /// <summary>
        /// 单位就诊卡号
        /// </summary>
        public string m_strPatientCard = string.Empty;
    }
    /// <summary>
    /// 文件描述:单位系列维护值对象..
    /// </summary>
    [Serializable]
    public class clsEnt_Entry : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The classification code is an int here but a string in clsEnt_Series and
        /// clsItemSeries_VO, so converting between these objects needs parsing or formatting.
        /// </summary>
        public int m_intClasscode ;         //体检分类代码
        public int m_intDefaultflag ;			//默认标识
        /// <summary>
        /// Code strings start empty rather than null, so string operations on an unset code do not
        /// throw.
        /// </summary>
        public string m_strEntcode  = "" ;         //单位代码
        public string m_strSercode  = "" ;         //系列代码
        public string m_strSerName = "";                  //系列名称
    }
    [Serializable]
    public class clsEnt_Series : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Unlike clsEnt_Entry, these strings have no initializer and stay null until assigned.
        /// </summary>
        public string m_strSerName;          // 系列名称
        public string m_strSerCode;         // 系列代码
        public string m_strClassCode;        //体检分类代码
    }
    /// <summary>
    /// 文件描述:检查结果模板值对象
    /// </summary>
    [Serializable]
    public class clsResultTemplate_VO : clsJALMEDOR_BaseVO
    {
        public string m_strCtcode;//模板编码
        public string m_strCtname;//模板名称
        public string m_strCtcontent;//模板内容

    }
}
