using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// This matches read_ewm_res field for field except that resultcode is an int here and
    /// resulttext exists only here. Code copying between them must convert resultcode.
    /// </summary>
    [Serializable]
    public class read_card_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public int resultcode {
            // A missing key leaves 0, which looks the same as an explicit 0. A JSON null fails
            // deserialization.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string resulttext {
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
            // mzdbjbs is text, and nothing here ties it to mzdbbz.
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
            // zhye and gjzhye are strings and must be parsed before comparing or summing.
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
            // csrq is text in the reply's own format.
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
            // ylrylb and ylrylbcode are separate keys, and each stays null if its key is absent.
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
            // ectoken is held as an opaque string, and nothing here parses it.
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
