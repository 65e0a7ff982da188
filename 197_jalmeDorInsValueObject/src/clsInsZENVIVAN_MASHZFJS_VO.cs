using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Every column, numeric ones included, is a string property that starts null. Callers must
    /// format amounts to fit Numeric(11, 2) and handle null before storing.
    /// </summary>
    [System.Serializable()]
    public class clsInsZENVIVAN_MASHZFJS_VO : clsJALMEDOR_BaseVO
    {
       
        /// <summary>
        /// MedNo, Hos_Code and ZYNo each fit at most 19 characters.
        /// </summary>
        public string MedNo { get; set; }//varchar(19) not null,                  --医保编码
        public string Hos_Code { get; set; }//varchar(19) not null,                  --医院编码
        public string ZYNo { get; set; }//varchar(19) not null,                      --医保住院号
        /// <summary>
        /// The column is Numeric(5, 0), so only whole numbers up to 99999 fit, even though the
        /// property is a string.
        /// </summary>
        public string ZYSno { get; set; }//Numeric(5, 0) not null,                   --入院次数
        /// <summary>
        /// Money columns allow 9 integer digits and 2 decimals. A string such as "1234.567" has one
        /// decimal place too many.
        /// </summary>
        public string CBCWF { get; set; }//Numeric(11, 2) not null default 0,        --床位费
        public string ZFYP { get; set; }//Numeric(11, 2) not null default 0,         --中药费
        public string YLYP { get; set; }//Numeric(11, 2) not null default 0,         --成药费
        public string ZCYP { get; set; }//Numeric(11, 2) not null default 0,         --中草药费
        public string ZCYF { get; set; }//Numeric(11, 2) not null default 0,         --化验费
        public string GXYLF { get; set; }//Numeric(11, 2) not null default 0,        --诊察费
        public string QTFY { get; set; }//Numeric(11, 2) not null default 0,         --其它费用
        public string QFBZF { get; set; }//Numeric(11, 2) not null default 0,        --起付标准费
        public string GRFD2 { get; set; }//Numeric(11, 2) not null default 0,         --个人负担
        public string GRFD3 { get; set; }//Numeric(11, 2) not null default 0,         --
        public string GRFD3S { get; set; }//Numeric(11, 2) not null default 0,        --
        public string GRFDCG { get; set; }//Numeric(11, 2) not null default 0,        --
        public string YLXMa { get; set; }//Numeric(11, 2) not null default 0,         --医疗项目             
        public string YLXMb { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMc { get; set; }//Numeric(11, 2) not null default 0,         --
        public string GRBLZF { get; set; }//Numeric(11, 2) not null default 0,        --个人比例负担
        public string YLFYZE { get; set; }//Numeric(11, 2) not null default 0,        --医药费用总额
        public string JBYLTCZF { get; set; }//Numeric(11, 2) not null default 0,      --
        public string BCYLTCZF { get; set; }//Numeric(11, 2) not null default 0,      --
        public string GWYTCZF { get; set; }//Numeric(11, 2) not null default 0,       --
        public string LXJJZF { get; set; }//Numeric(11, 2) not null default 0,        --
        public string GSJJZF { get; set; }//Numeric(11, 2) not null default 0,        --
        public string SYJJZF { get; set; }//Numeric(11, 2) not null default 0,        --
        public string YLXMd { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMe { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMf { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMg { get; set; }//Numeric(11, 2) not null default 0,         --
        public string YLXMh { get; set; }//Numeric(11, 2) not null default 0,         --
        /// <summary>
        /// char(1) takes a single character. The table defaults it to '0'.
        /// </summary>
        public string TrnFlg { get; set; }//char(1) not null default '0',              --
        public string TrnDate { get; set; }//varchar(10) not null,                     --
        public string U_VERSION { get; set; }//varchar(10) not null,                   --版本
        
    }
}
