namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// Every input is an optional string with no default. The class does not require any of p_kh,
    /// p_ewm or p_dzpzywm to be set.
    /// </summary>
    public class read_card_vo : IYBApiDataRequest {
        /// <summary>
        /// 卡号
        /// </summary>		
        public string p_kh {
            get;
            set;
        }
        /// <summary>
        /// 强制缓存
        /// </summary>		
        public string p_xzbz {
            // Unset inputs go out as JSON null under default Newtonsoft.Json settings.
            get;
            set;
        }
        /// <summary>
        /// 二维码
        /// </summary>		
        public string p_ewm {
            get;
            set;
        }
        /// <summary>
        /// 电子凭证
        /// </summary>		
        public string p_dzpzywm {
            get;
            set;
        }
        /// <summary>
        /// 医疗机构类别
        /// </summary>		
        public string p_yltclb {
            get;
            set;
        }
        /// <summary>
        /// 区分门诊统筹收费模块标志
        /// </summary>		
        public string p_ptmzskbz {
            get;
            set;
        }
        /// <summary>
        /// 省,市行政区划代码+（大支付）商保代码
        /// </summary>		
        public string p_shbzhm {
            get;
            set;
        }
        /// <summary>
        /// 姓名
        /// </summary>		
        public string p_xm {
            get;
            set;
        }
        /// <summary>
        /// 省编码
        /// </summary>		
        public string p_sbm {
            get;
            set;
        }
        /// <summary>
        ///  规范版本
        /// </summary>		
        public string p_gfbb {
            get;
            set;
        }
        /// <summary>
        /// 日期
        /// </summary>		
        public string p_rq {
            // p_rq is free text, and no format is enforced here.
            get;
            set;
        }
        public string infno {
            get;
            set;
        } = "read_card";
    }
}
