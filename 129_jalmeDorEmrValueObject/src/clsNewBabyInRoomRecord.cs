using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Newborn record that covers the admission check and the discharge check in one object.
    /// Discharge findings take an _OUTHJALRIRIA suffix where the admission check already uses the
    /// plain name, as with m_strHEART, m_strLUNG and m_strGENITALIA. Only OTHERRECORD, OTHERCHECK,
    /// OUTHJALRIRIAADVICE and DEALWITH carry an XML twin.
    /// </summary>
    [Serializable]
    public class clsNewBabyInRoomRecord : clsBaseCaseHistoryInfo
    {
        public string m_strBABYSEX = string.Empty;//新生儿性别
        public DateTime m_dtmBIRTHTIME = DateTime.MinValue;//出生时间
        public DateTime m_dtmOUTDATE = DateTime.MinValue;//出院日期
        public string m_strCHILDBEARING = string.Empty;//围产史
        public string m_strPREGNANTTIME = string.Empty;//孕周
        public string m_strREACTION = string.Empty;//反应
        public string m_strMUSCLESTRAIN = string.Empty;//肌肉
        public string m_strCRYVOICE = string.Empty;//哭声
        public string m_strDROPSY = string.Empty;//浮肿
        public string m_strSKINCOLOR = string.Empty;//皮肤颜色
        public string m_strELASTICITY = string.Empty;//弹性
        public string m_strICTERUS = string.Empty;//黄染
        public string m_strPIGMENT = string.Empty;//色素
        public string m_strPETECHIA = string.Empty;//出血点
        public string m_strBIRTHBURL = string.Empty;//产瘤
        public string m_strHAEMATOMA = string.Empty;//血肿
        public string m_strSKULLSOFT = string.Empty;//颅骨软化
        public string m_strBONESEW = string.Empty;//骨缝
        public string m_strFONTANEL = string.Empty;//囟门
        public string m_strHEADROUND = string.Empty;//头围
        public string m_strFACIALFEATURES = string.Empty;//面部
        public string m_strMOUTH = string.Empty;//口腔粘膜
        public string m_strHEART = string.Empty;//心
        public string m_strLUNG = string.Empty;//肺
        public string m_strCHEST = string.Empty;//胸廓
        public string m_strVEIN = string.Empty;//静脉
        public string m_strLIVER = string.Empty;//肝
        public string m_strSPLEEN = string.Empty;//脾
        public string m_strHILUM = string.Empty;//移动性浊音
        public string m_strACTIVITY = string.Empty;//活动能力
        public string m_strARTHROSIS = string.Empty;//关节运动
        public string m_strABNORMALITY = string.Empty;//畸形
        public string m_strGENITALIA = string.Empty;//外生殖器
        public string m_strOTHERRECORD = string.Empty;//其他
        public string m_strOTHERRECORDXML = string.Empty;//其他XML        
        /// <summary>
        /// Discharge check fields begin here. Their dates also default to DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmCHECKDATE = DateTime.MinValue;//出院检查时间
        public string m_strWEIGHT = string.Empty;//体重
        public string m_strHEAD = string.Empty;//头部
        public string m_strSKIN = string.Empty;//皮肤
        public string m_strHEART_OUTHJALRIRIA = string.Empty;//心
        public string m_strLUNG_OUTHJALRIRIA = string.Empty;//肺
        public string m_strGENITALIA_OUTHJALRIRIA = string.Empty;//外生殖器
        public string m_strABDOMEN = string.Empty;//腹部
        public DateTime m_dtmUMBILICALCORDLEFTTIME = DateTime.MinValue;//脐带脱落时间
        public string m_strBUTTOCKS = string.Empty;//臀部
        public string m_strLIMB = string.Empty;//下肢
        public string m_strNORMALCIRCS = string.Empty;//反射
        public string m_strLACTATION = string.Empty;//哺乳
        public string m_strBCGVACCINE = string.Empty;//卡介苗
        public string m_strBLIVERBACTERIN = string.Empty;//乙肝疫苗
        public string m_strOTHERCHECK = string.Empty;//其他
        public string m_strOTHERCHECKXML = string.Empty;//其他XML        
        public string m_strOUTHJALRIRIAADVICE = string.Empty;//出院指导
        public string m_strOUTHJALRIRIAADVICEXML = string.Empty;//出院指导XML
        public string m_strDEALWITH = string.Empty;//处理
        public string m_strDEALWITHXML = string.Empty;//处理XML
        /// <summary>
        /// Each signer is stored as an ID and a name, kept as separate fields below.
        /// </summary>
        public string m_strINROOMCHECKDOCID = string.Empty;//入院检查人ID
        public string m_strRECORDSIGNDOCID = string.Empty;//记录者签名ID
        public string m_strINROOMCHECKDOCName = string.Empty;//入院检查人姓名
        public string m_strRECORDSIGNDOCName = string.Empty;//记录者签名姓名
        /// <summary>
        /// Days in hjalriria is stored as text and is not derived from the dates in this class.
        /// </summary>
        public string m_strINHJALRIRIADAYS = string.Empty;//住院天数
    }
}
