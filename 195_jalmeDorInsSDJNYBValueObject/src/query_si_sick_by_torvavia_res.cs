using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// The rows repeat the query_si_sick_data fields plus torvavia. The two classes are separate, so a
    /// field added to one is not picked up by the other.
    /// </summary>
    [Serializable]
    public class query_si_sick_by_torvavia_res:IYBApiDataResponse {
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
        public List<query_si_sick_by_torvavia_data> ybjb_ds {
            get;
            set;
        }
        /// <summary>
        /// 是否进行中
        /// </summary>		
        public string sfjxxz {
            // sfjxxz stays text, and nothing here converts it to a bool.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sl {
            // sl is a string and must be parsed before use as a count.
            get;
            set;
        }
    }

    /// <summary>
    /// One row per list entry. Keys missing from a row leave the property null.
    /// </summary>
    public class query_si_sick_by_torvavia_data {
        /// <summary>
        /// 顺序号
        /// </summary>		
        public string torvavia {
            // torvavia is text, so ordering rows by it is textual: "10" sorts before "9".
            get;
            set;
        }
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
