/*
 * Describes a response with a resultcode string and a ys_ds list, where each row holds sixteen
 * string fields keyed by ysbm. The list and every field stay null until set. Because everything is
 * text, callers parse csrq or any coded value themselves.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_ys_res:IYBApiDataResponse {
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
        public List<query_ys_data> ys_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// Rows may repeat a ysbm, since nothing here enforces uniqueness. A dictionary keyed on it
    /// must decide how to treat duplicates.
    /// </summary>
    public class query_ys_data {
        /// <summary>
        /// 医生编码
        /// </summary>		
        public string ysbm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string xm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string xb {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sfzhm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ksbm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yszt {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string csrq {
            // csrq is text, so comparing two values orders them by character. That follows
            // calendar order only when every value uses one fixed-width layout.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bz {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zw {
            get;
            set;
        }
        /// <summary>
        /// 中医执业证编号
        /// </summary>		
        public string zyyszbh {
            // zyyszbh and zcyszbh are independent strings, and any one of them, both or neither
            // may be null.
            get;
            set;
        }
        /// <summary>
        /// 西医执业证编号
        /// </summary>		
        public string zcyszbh {
            get;
            set;
        }
        /// <summary>
        /// 职称
        /// </summary>		
        public string yszc {
            get;
            set;
        }
        /// <summary>
        /// 执业类别
        /// </summary>		
        public string zylb {
            get;
            set;
        }
        /// <summary>
        /// 执业范围
        /// </summary>		
        public string zyfw {
            get;
            set;
        }
        /// <summary>
        /// 执业地点
        /// </summary>		
        public string zydd {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yzrylb {
            get;
            set;
        }
    }
}
