using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// It uses the same ybjb_ds key as query_si_sick_by_torvavia_res. However, its rows have no torvavia, and
    /// no sfjxxz or sl is mapped.
    /// </summary>
    [Serializable]
    public class query_si_sick_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public string resultcode {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<query_si_sick_data> ybjb_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// All fields are strings with no defaults. A key absent from a row leaves the property null.
    /// </summary>
    public class query_si_sick_data {
        /// <summary>
        /// 疾病编码
        /// </summary>		
        public string jbbm {
            get;
            set;
        }
        /// <summary>
        /// 疾病名称
        /// </summary>		
        public string jbmc {
            get;
            set;
        }
        /// <summary>
        /// 拼音
        /// </summary>		
        public string py {
            get;
            set;
        }
        /// <summary>
        /// 门诊大病类别
        /// </summary>		
        public string mzdblb {
            get;
            set;
        }
        /// <summary>
        /// 商保代码
        /// </summary>		
        public string sbjgbh {
            get;
            set;
        }
        /// <summary>
        /// 限制范围
        /// </summary>		
        public string xzfw {
            get;
            set;
        }
        /// <summary>
        /// 专项标志
        /// </summary>		
        public string zxbz {
            get;
            set;
        }
        /// <summary>
        /// 服务范围
        /// </summary>		
        public string fwfw {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>		
        public string bz {
            get;
            set;
        }
    }
}
