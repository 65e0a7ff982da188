using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// resultcode is an int, while resulttext, sfjxxz and sl are strings. A missing resultcode
    /// reads as 0.
    /// </summary>
    [Serializable]
    public class query_yyxm_info_by_torvavia_res : IYBApiDataResponse
    {
        /// <summary>
        /// 
        /// </summary>		
        public int resultcode
        {
            // A JSON null or non-numeric text here fails deserialization.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string resulttext
        {
            get;
            set;
        }
        /// <summary>
        /// 是否进行中调
        /// </summary>		
        public string sfjxxz
        {
            // This is compared as text, because nothing converts it to a bool.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sl
        {
            // Parse sl before using it as a number.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<query_yyxm_info_by_torvavia_data> yyxm_ds
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Unlike query_yyxm_info_mz_by_torvavia_data, this row is [Serializable] and carries mzjsxmbh and
    /// zyjsxmbm. It has no bcylbl or syrylb.
    /// </summary>
    [Serializable]
    public class query_yyxm_info_by_torvavia_data
    {
        /// <summary>
        /// 
        /// </summary>		
        public string torvavia
        {
            // torvavia is text, so "10" sorts before "9". Parse it if numeric order matters.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yyxmbm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yyxmmc
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string mzjsxmbh
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zyjsxmbm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zfbl
        {
            // zfbl is a string and must be parsed before any arithmetic.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylxmbm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string gg
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string dw
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ckj
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jxm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string scqy
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string cfybz
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string gmpbz
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zxgg
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bzsl
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string gxsj
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string qsrq
        {
            // qsrq and zzrq are strings. Comparing them as text gives date order only for
            // fixed-width formats, so parse them first.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zzrq
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string spbz
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string xzbz
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ypbz
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string rqlb
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bzgg
        {
            get;
            set;
        }
    }
}
