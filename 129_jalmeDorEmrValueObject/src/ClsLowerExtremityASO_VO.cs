using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 数据访问对象:自定义护理文件主表模型类
    /// </summary>
    [Serializable]
    public class clsLowerExtremityASO_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strT = string.Empty;
        /// <summary>
        /// 体温XML
        /// </summary>
        public string m_strT_XML = string.Empty;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strP = string.Empty;
        /// <summary>
        /// 脉搏XML
        /// </summary>
        public string m_strP_XML = string.Empty;

        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strR = string.Empty;
        /// <summary>
        /// 呼吸XML
        /// </summary>
        public string m_strR_XML = string.Empty;

        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBP = string.Empty;
        /// <summary>
        /// 血压XML
        /// </summary>
        public string m_strBP_XML = string.Empty;
        /// <summary>
        /// 瞳孔
        /// </summary>
        public string m_strYS = string.Empty;
        /// <summary>
        /// 瞳孔XML
        /// </summary>
        public string m_strYS_XML = string.Empty;
        /// <summary>
        /// 摄入食物种类
        /// </summary>
        public string m_strINSX = string.Empty;
        /// <summary>
        /// 摄入食物种类XML
        /// </summary>
        public string m_strINSX_XML = string.Empty;
        /// <summary>
        /// 摄入食物奶量
        /// </summary>
        public string m_strINSY = string.Empty;
        /// <summary>
        /// 摄入食物奶量XML
        /// </summary>
        public string m_strINSY_XML = string.Empty;

        /// <summary>
        /// 摄入饮水/Ml
        /// </summary>
        public string m_strINKF = string.Empty;
        /// <summary>
        /// 摄入饮水/Ml/XML
        /// </summary>
        public string m_strINKF_XML = string.Empty;
        /// <summary>
        /// 大小便
        /// </summary>
        public string m_strOUTN = string.Empty;
        /// <summary>
        /// 大小便/XML
        /// </summary>
        public string m_strOUTN_XML = string.Empty;
        /// <summary>
        /// 自定义1
        /// </summary>
        public string m_strOUTZDYL1 = string.Empty;
        /// <summary>
        /// 自定义1XML
        /// </summary>
        public string m_strOUTZDYL1_XML = string.Empty;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string m_strOUTZDYL2 = string.Empty;
        /// <summary>
        /// 自定义2XML
        /// </summary>
        public string m_strOUTZDYL2_XML = string.Empty;

        /// <summary>
        /// 患者睁闭眼
        /// </summary>
        public string m_strHZZZ = string.Empty;
        /// <summary>
        /// 患者睁闭眼
        /// </summary>
        public string m_strHZZZ_XML = string.Empty;
        /// <summary>
        /// 头、躯干
        /// </summary>
        public string m_strHZTT = string.Empty;
        /// <summary>
        /// 头、躯干/XML
        /// </summary>
        public string m_strHZTT_XML = string.Empty;
        /// <summary>
        /// 四肢
        /// </summary>
        public string m_strHZPFWD = string.Empty;
        /// <summary>
        /// 四肢/XML
        /// </summary>
        public string m_strHZPFWD_XML = string.Empty;
        /// <summary>
        /// 自主翻身
        /// </summary>
        public string m_strHZZBDM = string.Empty;
        /// <summary>
        /// 自主翻身XML
        /// </summary>
        public string m_strHZZBDM_XML = string.Empty;

        /// <summary>
        /// 护理人
        /// </summary>
        public string m_strHX = string.Empty;
        /// <summary>
        /// 护理人XML
        /// </summary>
        public string m_strHX_XML = string.Empty;
        /// <summary>
        /// 其它
        /// </summary>
        public string m_strZDYL1 = string.Empty;
        /// <summary>
        /// 其它XML
        /// </summary>
        public string m_strZDYL1_XML = string.Empty;
        /// <summary>
        /// 其它
        /// </summary>
        public string m_strZDYL2 = string.Empty;
        /// <summary>
        /// 其它XML
        /// </summary>
        public string m_strZDYL2_XML = string.Empty;
        /// <summary>
        /// 其它
        /// </summary>
        public string m_strZDYL3 = string.Empty;
        /// <summary>
        /// 其它XML
        /// </summary>
        public string m_strZDYL3_XML = string.Empty;
        /// <summary>
        /// 病情记录
        /// </summary>
        public string m_strBQJL = string.Empty;
        /// <summary>
        /// 病情记录XML
        /// </summary>
        public string m_strBQJL_XML = string.Empty;


        /// <summary>
        /// There is one _RIGHT per item, in the same order and with the same prefix as the value
        /// and _XML pairs above. Adding an item means adding all three fields. Like every string
        /// here, each starts as string.Empty rather than null.
        /// </summary>
        public string m_strT_RIGHT = string.Empty;
        public string m_strP_RIGHT = string.Empty;
        public string m_strR_RIGHT = string.Empty;
        public string m_strBP_RIGHT = string.Empty;
        public string m_strYS_RIGHT = string.Empty;
        public string m_strINSX_RIGHT = string.Empty;
        public string m_strINSY_RIGHT = string.Empty;
        public string m_strINKF_RIGHT = string.Empty;
        public string m_strOUTN_RIGHT = string.Empty;
        public string m_strOUTZDYL1_RIGHT = string.Empty;
        public string m_strOUTZDYL2_RIGHT = string.Empty;
        public string m_strHZZZ_RIGHT = string.Empty;
        public string m_strHZTT_RIGHT = string.Empty;
        public string m_strHZPFWD_RIGHT = string.Empty;
        public string m_strHZZBDM_RIGHT = string.Empty;
        public string m_strHX_RIGHT = string.Empty;
        public string m_strZDYL1_RIGHT = string.Empty;
        public string m_strZDYL2_RIGHT = string.Empty;
        public string m_strZDYL3_RIGHT = string.Empty;
        public string m_strBQJL_RIGHT = string.Empty;



        /// <summary>
        /// 下肢静脉血栓评估数据类
        /// </summary>
        [Serializable]
        public class clsLowerExtremityASO_VO_DataInfo : clsTransDataInfo
        {
            /// <summary>
            /// This class is nested inside clsLowerExtremityASO_VO, so its full name is
            /// clsLowerExtremityASO_VO.clsLowerExtremityASO_VO_DataInfo, and its serialized type
            /// name includes the outer class. Moving it out changes that name and breaks reading
            /// data written under the old one. It derives from clsTransDataInfo, not from the outer
            /// class, so it inherits none of the VO's fields.
            /// </summary>
            public clsLowerExtremityASO_VO[] m_objRecordArr; //主表信息
            /// <summary>
            /// Both arrays start null. Main and detail rows share the VO type, so nothing in the
            /// type keeps a detail row out of m_objRecordArr.
            /// </summary>
            public clsLowerExtremityASO_VO[] m_objDetailArr; //细表信息
        }
    }
}
