/*
 * Describes a response with a resultcode string and the mzjyxx_ds list, where each row carries
 * twenty-three string fields from yybm and yymc through brjsh. The list and each field stay null
 * until set, and because every value is text, any numeric or date use needs parsing by the caller.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class query_mzjyxx_res : IYBApiDataResponse
    {
        /// <summary>
        /// 
        /// </summary>		
        public string resultcode
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<query_mzjyxx_data> mzjyxx_ds
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A row holds a yyxmbm/yyxmmc pair, a ylxmbm/ylxmmc pair and a jsxmbh/jsxmmc pair. They are
    /// independent strings, so nothing here ensures that a code and its name belong together.
    /// </summary>
    public class query_mzjyxx_data
    {
        /// <summary>
        /// 
        /// </summary>		
        public string yybm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yymc
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jbbm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yltclb
        {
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
        public string ylxmbm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylxmmc
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jsxmbh
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jsxmmc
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
        public string jxm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string spm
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
        public string brjsrq
        {
            // brjsrq is text, so ordering rows by it goes character by character. A one-digit and
            // a two-digit month would therefore sort apart.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string dj
        {
            // dj, sl and zje are independent strings, and nothing here computes zje from dj and
            // sl. A caller that does so must parse them first; for example, dj "12.5" and sl "2"
            // parse to 12.5 × 2 = 25.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sl
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zje
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yyts
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ysxm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yysm
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jsdd
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string brjsh
        {
            // brjsh also appears on query_mzdz_data, and both are strings. Matching rows across
            // the two results means comparing text exactly, leading zeros included.
            get;
            set;
        }
    }
}
