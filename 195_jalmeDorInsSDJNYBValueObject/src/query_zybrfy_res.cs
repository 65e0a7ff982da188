/*
 * Describes a response with a brfy_ds list of rows and a top-level zje, and no resultcode mapped.
 * Each row has its own zje along with yyxmbm, dj, gg, dw, sl, tcje, zfje and zfbl.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_zybrfy_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public List<query_zybrfy_data> brfy_ds {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zje {
            // The top-level zje and the row zje values are separate strings, and nothing here sums
            // the rows. Comparing the total against the rows means parsing each one; for example,
            // rows "10.00" and "5.50" give 15.50.
            get;
            set;
        }
    }
    /// <summary>
    /// Each row is one yyxmbm line; all its values are text and stay null until set.
    /// </summary>
    public class query_zybrfy_data {
        /// <summary>
        /// 总金额
        /// </summary>		
        public string zje {
            get;
            set;
        }
        /// <summary>
        /// 医院项目编码
        /// </summary>		
        public string yyxmbm {
            get;
            set;
        }
        /// <summary>
        /// 单价，按限价标准报送
        /// </summary>		
        public string dj {
            get;
            set;
        }
        /// <summary>
        /// 规格
        /// </summary>		
        public string gg {
            get;
            set;
        }
        /// <summary>
        /// 单位
        /// </summary>		
        public string dw {
            get;
            set;
        }
        /// <summary>
        /// 数量
        /// </summary>		
        public string sl {
            get;
            set;
        }
        /// <summary>
        /// 统筹支付
        /// </summary>		
        public string tcje {
            get;
            set;
        }
        /// <summary>
        /// 个人自费
        /// </summary>		
        public string zfje {
            get;
            set;
        }
        /// <summary>
        /// 支付比例
        /// </summary>		
        public string zfbl {
            get;
            set;
        }
    }
}
