using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Settlement columns are all strings starting null. Numeric columns take at most 9 integer
    /// digits and 2 decimals.
    /// </summary>
    [System.Serializable()]
    public class clsInsZENVIVAN_MASMZHZFJS_VO : clsJALMEDOR_BaseVO
    {
        public string MedNo { get; set; }//varchar(19) not null,                  --医保编码
        public string Hos_Code { get; set; }//varchar(19) not null,                  --医院编码
        /// <summary>
        /// BillNo is varchar(15), shorter than the 19 characters allowed for MedNo and Hos_Code.
        /// </summary>
        public string BillNo { get; set; }//varchar(15) not null default '',          --病历号
        /// <summary>
        /// Numeric(1, 0) holds one digit, 0 to 9, even though the property is a string.
        /// </summary>
        public string Ass_Sign { get; set; }//Numeric(1, 0) not null default 0,        --
        public string CBCWF { get; set; }//Numeric(11, 2) not null default 0,        --床位费
        public string ZFYP { get; set; }//Numeric(11, 2) not null default 0,         --中药费
        public string YLYP { get; set; }//Numeric(11, 2) not null default 0,         --成药费
        public string ZCYP { get; set; }//Numeric(11, 2) not null default 0,         --中草药费
        public string ZCYF { get; set; }//Numeric(11, 2) not null default 0,         --化验费
        public string GXYLF { get; set; }//Numeric(11, 2) not null default 0,        --诊察费
        public string QTFY { get; set; }//Numeric(11, 2) not null default 0,         --其它费用
        public string LXQJF { get; set; }//Numeric(11, 2) not null default 0,        --
        public string LXFQJF { get; set; }//Numeric(11, 2) not null default 0,        --
        public string LXJKCL { get; set; }//Numeric(11, 2) not null default 0,        --
        public string YLFYZE { get; set; }//Numeric(11, 2) not null default 0,        --医药费用总额
        public string TCZFJE { get; set; }//Numeric(11, 2) not null default 0,        --统筹支付金额
        public string YLXMa { get; set; }//Numeric(11, 2) not null default 0,         --医疗项目
        public string YLXMb { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMc { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMd { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMe { get; set; }//Numeric(11, 2) not null default 0,         --
        public string TrnFlg { get; set; }//char(1) not null default '0',              --
        public string TrnDate { get; set; }//varchar(10) not null,                     --
        public string U_VERSION { get; set; }//varchar(10) not null
    }
}
