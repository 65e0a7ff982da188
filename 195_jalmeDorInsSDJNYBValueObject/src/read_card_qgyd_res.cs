using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// This has the read_card_res field set, in a different order, plus shbzhm and gfbb. Order does
    /// not affect JSON binding, but a field added to one of these classes is not added to the
    /// others.
    /// </summary>
    [Serializable]
    public class read_card_qgyd_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public int resultcode {
            // resultcode is an int, so an absent key leaves 0. A JSON null or non-numeric text
            // fails deserialization.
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
        /// 省编码
        /// </summary>		
        public string sbm {
            get;
            set;
        }
        /// <summary>
        /// 市,县（区）行政区划代码
        /// </summary>		
        public string shbzhm {
            // shbzhm and gfbb exist only in this response. They share names with the p_shbzhm and
            // p_gfbb inputs of read_card_vo.
            get;
            set;
        }
        /// <summary>
        /// 规范版本
        /// </summary>		
        public string gfbb {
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
            // zhye and gjzhye are strings, so parse them before numeric comparison. As text, "100"
            // orders before "9".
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
        /// 医疗人员类别编码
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
            // pkrkbz and the other flags stay strings, and nothing here converts them to bools.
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
