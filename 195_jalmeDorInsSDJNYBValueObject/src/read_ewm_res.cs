using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// This resultcode is a string, but it is an int in read_card_res. Shared handling must compare
    /// it as text or convert it.
    /// </summary>
    [Serializable]
    public class read_ewm_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public string resultcode {
            // No resulttext is mapped, so a message under that key is ignored.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string grbh {
            get;
            set;
        }
        /// <summary>
        /// 卡号
        /// </summary>		
        public string kh {
            get;
            set;
        }
        /// <summary>
        /// 人群类别
        /// </summary>		
        public string rqlb {
            get;
            set;
        }
        /// <summary>
        /// 门诊大病标志
        /// </summary>		
        public string mzdbbz {
            get;
            set;
        }
        /// <summary>
        /// 门诊大病就医凭证号
        /// </summary>		
        public string mzdbjbs {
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
        /// 
        /// </summary>		
        public string sfzhm {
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
        public string zhye {
            // zhye and gjzhye are strings. Parse them before numeric comparison, since "100"
            // orders before "9" as text.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zfbz {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zfsm {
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
        public string zcyymc {
            get;
            set;
        }
        /// <summary>
        /// 异地标志
        /// </summary>		
        public string ydbz {
            get;
            set;
        }
        /// <summary>
        /// 最初参医日期
        /// </summary>		
        public string zccyrq {
            get;
            set;
        }
        /// <summary>
        /// 参保人员类别
        /// </summary>		
        public string bcrylb {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string csrq {
            get;
            set;
        }
        /// <summary>
        /// 单位名称
        /// </summary>		
        public string dwmc {
            get;
            set;
        }
        /// <summary>
        /// 门诊多病标志
        /// </summary>		
        public string mzddbz {
            get;
            set;
        }
        /// <summary>
        /// 门诊多病说明
        /// </summary>		
        public string mzddsm {
            get;
            set;
        }
        /// <summary>
        /// 优抚对象标志
        /// </summary>		
        public string yfdxbz {
            get;
            set;
        }
        /// <summary>
        /// 优抚对象类别
        /// </summary>		
        public string yfdxlb {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylrylb {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylrylbcode {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jzrylb {
            get;
            set;
        }
        /// <summary>
        /// 批量入库标志
        /// </summary>		
        public string pkrkbz {
            get;
            set;
        }
        /// <summary>
        /// 单位属性
        /// </summary>		
        public string dwxzmc {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zhzybz {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zhzysm {
            get;
            set;
        }
        /// <summary>
        /// 行政区划
        /// </summary>		
        public string xzqh {
            get;
            set;
        }
        /// <summary>
        /// 省异地标志
        /// </summary>		
        public string sbkydbz {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string kyhzh {
            get;
            set;
        }
        /// <summary>
        /// ET触金消息格式报文
        /// </summary>		
        public string ectoken {
            // ectoken is kept as an opaque string, and nothing here parses it.
            get;
            set;
        }
        /// <summary>
        /// 省异地就诊信息
        /// </summary>		
        public string gsjcxx {
            get;
            set;
        }
        /// <summary>
        /// 居民账户余额
        /// </summary>		
        public string gjzhye {
            get;
            set;
        }
        /// <summary>
        /// 省编码
        /// </summary>		
        public string sbm {
            get;
            set;
        }
        /// <summary>
        /// 参保地市编号
        /// </summary>		
        public string cbdsbh {
            get;
            set;
        }
        /// <summary>
        /// 参保机构名称
        /// </summary>		
        public string cbjgmc {
            get;
            set;
        }
    }
}
