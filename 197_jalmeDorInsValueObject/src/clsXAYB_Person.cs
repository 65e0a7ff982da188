/*
 * Holds one insured person's card, identity, employer, account and chronic-illness details, all as
 * strings that start empty. Balances and fund amounts are text too, so a caller must parse
 * m_strZhye, m_strDrypje, m_strDnzfdje and m_strDnmxbtcje itself. An unset amount is an empty
 * string rather than zero.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    [System.Serializable()]
    public class clsXAYB_Person : clsJALMEDOR_BaseVO
    {
        public string m_strYbkh = string.Empty;          //社会保障卡号
        public string m_strYbzh = string.Empty;          //医保识别标志
        public string m_strName = string.Empty;          //姓名
        public string m_strSex = string.Empty;           //性别                 --Char(1)
        public string m_strAge = string.Empty;           //年龄                 --Char(3)
        public string m_strDwname = string.Empty;        //单位名称
        public string m_strRylb = string.Empty;          //人员类别
        public string m_strZhzt = string.Empty;          //账户状态             --Char(1)
        public string m_strZhye = string.Empty;          //账户余额             --Decimal(14､2)
        public string m_strDrypje = string.Empty;        //当日已用基金额       --Decimal(14､2)
        public string m_strMxbbz = string.Empty;         //慢性病标志  
        public string m_strMxbmc = string.Empty;         //慢性病名称  
        public string m_strDnzfdje = string.Empty;       //当年支付的金额  
        public string m_strDnmxbtcje = string.Empty;     //当年慢性病统筹金额   
    }

}
