using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Same shape as the inpatient item type, with BillNo and Ass_Sign where that type has ZYNo and
    /// ZYSno.
    /// </summary>
    [System.Serializable()]
    public class clsInsZENVIVAN_MASMZHXM_VO : clsJALMEDOR_BaseVO
    {
        public string Hos_Code { get; set; }
        public string BillNo { get; set; }
        public string XMCode { get; set; }
        public string Ass_Sign { get; set; }
        public string XMDes { get; set; }//XMDes varchar(50) not null default '',            --项目名称
        public string XMUnt { get; set; }//XMUnt varchar(30) not null default '',            --护理材料单位
        /// <summary>
        /// Quantity, price and amount map to Numeric(11, 2). The amount is stored as given, not
        /// computed from the other two.
        /// </summary>
        public decimal XMQnt { get; set; }//XMQnt Numeric(11, 2) not null default '0.00',    --数量
        public decimal XMPrc { get; set; }//XMPrc Numeric(11, 2) not null default '0.00',    --单价
        public decimal XMAmt { get; set; }//XMAmt Numeric(11, 2) not null default '0.00',    --总金额 
        public string TrnDate { get; set; }//TrnDate varchar(10) not null,                   --交易日期
        public string TrnFlag { get; set; }//TrnFlag char(1) not null default '0',           --皈档标志
        public string MemoA { get; set; }
        public string U_VERSION { get; set; }
    }
}
