using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Auto-properties: strings start null and decimals 0. The notes beside them give the matching
    /// column lengths and defaults.
    /// </summary>
    [System.Serializable()]
    public class clsInsZENVIVAN_MASHXM_VO : clsJALMEDOR_BaseVO
    {
        public string Hos_Code { get; set; }
        public string ZYNo { get; set; }
        public decimal ZYSno { get; set; }
        public string XMCode { get; set; }
        public string XMDes { get; set; }
        public string XMUnt { get; set; }//XMUnt varchar(30) not null default '',            --护理材料单位
        /// <summary>
        /// Numeric(11, 2) allows at most 9 integer digits and 2 decimals, e.g. 999999999.99. Larger
        /// values will not fit the column.
        /// </summary>
        public decimal XMQnt { get; set; }//XMQnt Numeric(11, 2) not null default '0.00',    --数量
        public decimal XMPrc { get; set; }//XMPrc Numeric(11, 2) not null default '0.00',    --单价
        public decimal XMAmt { get; set; }//XMAmt Numeric(11, 2) not null default '0.00',    --总金额 
        /// <summary>
        /// varchar(10) holds a yyyy-MM-dd date string exactly, at 10 characters.
        /// </summary>
        public string TrnDate { get; set; }//TrnDate varchar(10) not null,                   --交易日期
        public string TrnFlag { get; set; }//TrnFlag char(1) not null default '0',           --皈档标志
        public string MemoA { get; set; }
        public string U_VERSION { get; set; }
    }
}
