using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 头次产前检查表
    /// </summary>
    [Serializable]
    public class clsFstvitdoccheck_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// No field here has an initializer: strings start null, numbers 0 and dates
        /// DateTime.MinValue, so readers must allow for null text, and a 0 count or height cannot
        /// be told apart from one never entered. The key is an int, not a long, so it tops out at
        /// 2,147,483,647. Height, weight and the four pelvic measurements are float, which holds
        /// about seven significant digits; 55.3f widened to double reads 55.299999237060547, so
        /// exact comparison against a decimal literal can fail. Blood pressure, gestational week
        /// and the abnormal-delivery count are strings, so nothing here parses or range-checks
        /// them. The expected delivery date is stored beside the last menstrual date and is not
        /// computed from it, so changing one leaves the other as it was. Pregnancy, fetus and birth
        /// counts are separate ints with no check that they agree. Many findings come as an int
        /// choice plus an INFO or OTHER string, and the two are set independently. The delete
        /// fields sit on the record itself, alongside the operator fields.
        /// </summary>
        public int m_intSEQID_INT;
        /// <summary>
        /// 档案编号
        /// </summary>
        public string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// 孕次
        /// </summary>
        public int m_intPREGNANCYNO_INT;
        /// <summary>
        /// 胎次
        /// </summary>
        public int m_intFETUSNO_INT;
        /// <summary>
        /// 产次数
        /// </summary>
        public int m_intBIRTHCOUNT_INT;
        /// <summary>
        /// 分娩异常数
        /// </summary>
        public string m_strBIRTHCHECKEDNUM_VCHR;
        /// <summary>
        /// 首次产前检查日期
        /// </summary>
        public DateTime m_dtmFSTVITDOCCHECKDATE_DAT;
        /// <summary>
        /// 末次月经时间
        /// </summary>
        public DateTime m_dtmLASTYUEJINGTIME_DAT;
        /// <summary>
        /// 预产日期
        /// </summary>
        public DateTime m_dtmEXPECTEDPARTURITIONDATE_DAT;
        /// <summary>
        /// 停经时孕周
        /// </summary>
        public string m_strPREGNANCYWEEK_VCHR;
        /// <summary>
        /// 本人身份证号
        /// </summary>
        public string m_strSELFIDCARDNO_VCHR;
        /// <summary>
        /// 配偶身份证号
        /// </summary>
        public string m_strHUSBANDIDCARDNO_VCHR;
        /// <summary>
        /// 配偶姓名
        /// </summary>
        public string m_strHUSBANDNAME_VCHR;
        /// <summary>
        /// 本人结婚年龄
        /// </summary>
        public int m_intSELFMARRIAGEAGE_INT;
        /// <summary>
        /// 配偶结婚年龄
        /// </summary>
        public int m_intHUSBANDMARRIAGEAGE_INT;
        /// <summary>
        /// 目前年龄
        /// </summary>
        public int m_intNOWAGE_INT;
        /// <summary>
        /// 非职业性有害物质接触史
        /// </summary>
        public string m_strHOBBY_CHR;
        /// <summary>
        /// 健康状况
        /// </summary>
        public int m_intHEALSTATUS_INT;
        /// <summary>
        /// 有无近亲婚配
        /// </summary>
        public int m_intINTERMARRIAGE_INT;
        /// <summary>
        /// 丈夫工作单位
        /// </summary>
        public string m_strHUSBANDWORKUNIT_VCHR;
        /// <summary>
        /// 丈夫职业
        /// </summary>
        public string m_strHUSBANDOCCUPATION_VCHR;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strCONTACTPHONE_VCHR;
        /// <summary>
        /// 病毒感染
        /// </summary>
        public string m_strVIRUSINFECT_CHR;
        /// <summary>
        /// 有无接触有毒有害物质
        /// </summary>
        public string m_strCONTACT_CHR;
        /// <summary>
        /// 有无早期先兆流产史
        /// </summary>
        public string m_strCUNTBLEEDING_VCHR;
        /// <summary>
        /// 停经
        /// </summary>
        public string m_strGESTATIONRETCH_VCHR;
        /// <summary>
        /// 胎动开始
        /// </summary>
        public string m_strQUICKENINGBEGIN_VCHR;
        /// <summary>
        /// 剂量状态
        /// </summary>
        public string m_strDOSESTATUS_VCHR;
        /// <summary>
        /// HCG日期
        /// </summary>
        public DateTime m_dtmHCGDATE_DAT;
        /// <summary>
        /// B ULTRASONIC超声日期
        /// </summary>
        public DateTime m_dtmTYPEBULTRASONICDATE_DAT;
        /// <summary>
        /// B ULTRASONIC检查结果
        /// </summary>
        public string m_strRESULT_VCHR;
        /// <summary>
        /// 既往史选择
        /// </summary>
        public string m_strANAMNESIS_CHR;
        /// <summary>
        /// 既往史病名
        /// </summary>
        public string m_strOTHERANAMNESIS_VCHR;
        /// <summary>
        /// 家族史选择
        /// </summary>
        public string m_strFAMILYHISTORY_CHR;
        /// <summary>
        /// 家族史名称
        /// </summary>
        public string m_strOTHERFAMILYHISTORY_VCHR;
        /// <summary>
        /// 初潮年龄
        /// </summary>
        public int m_intBEGINMENSESAGE_INT;
        /// <summary>
        /// 持续时间
        /// </summary>
        public int m_intDURATION_INT;
        /// <summary>
        /// 周期（间隔天数）
        /// </summary>
        public int m_intINTERMISSIONDAY_INT;
        /// <summary>
        /// 流量
        /// </summary>
        public int m_intMENSESMETE_INT;
        /// <summary>
        /// 痛经
        /// </summary>
        public int m_intDYSMENORRHEA_INT;
        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime m_dtmCHECKDATE_DAT;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESSURE_VCHR;
        /// <summary>
        /// 身高
        /// </summary>
        public float m_fltBODYHEIGHT_INT;
        /// <summary>
        /// 体重
        /// </summary>
        public float m_fltBODYWEIGHT_INT;
        /// <summary>
        /// 发育信息
        /// </summary>
        public string m_strGROWTH_VCHR;
        /// <summary>
        /// 营养信息
        /// </summary>
        public string m_strNUTRITION_VCHR;
        /// <summary>
        /// 精神信息
        /// </summary>
        public string m_strMIND_VCHR;
        /// <summary>
        /// 皮肤
        /// </summary>
        public int m_intSKIN_INT;
        /// <summary>
        /// 黄染等级
        /// </summary>
        public int m_intYELLOWDYEGRADE_INT;
        /// <summary>
        /// 皮肤其他内容
        /// </summary>
        public string m_strSKINOTHER_VCHR;
        /// <summary>
        /// 浅表淋巴
        /// </summary>
        public int m_intSHALLOWLYMPH_INT;
        /// <summary>
        /// 淋巴其他
        /// </summary>
        public string m_strSHALLOWLYMPHINFO_VCHR;
        /// <summary>
        /// 头
        /// </summary>
        public int m_intHEAD_INT;
        /// <summary>
        /// 头其他
        /// </summary>
        public string m_strHEADINFO_VCHR;
        /// <summary>
        /// 面容檐
        /// </summary>
        public int m_intFACIALFEATURES_INT;
        /// <summary>
        /// 面容其他
        /// </summary>
        public string m_strFACIALFEATURESINFO_VCHR;
        /// <summary>
        /// 心阻抗炎
        /// </summary>
        public int m_intRESISTFEEL_INT;
        /// <summary>
        /// 气管
        /// </summary>
        public int m_intTRACHEA_INT;
        /// <summary>
        /// 甲状腺肿
        /// </summary>
        public int m_intSTRUMA_INT;
        /// <summary>
        /// 甲状腺其他
        /// </summary>
        public string m_strSTRUMAINFO_VCHR;
        /// <summary>
        /// 甲状腺肿大度
        /// </summary>
        public string m_strSTRUMAOTHER_VCHR;
        /// <summary>
        /// 乳房
        /// </summary>
        public int m_intBOSOM_INT;
        /// <summary>
        /// 乳房其他
        /// </summary>
        public string m_strBOSOMINFO_VCHR;
        /// <summary>
        /// 乳头
        /// </summary>
        public int m_intNIPPLE_INT;
        /// <summary>
        /// 呼吸音
        /// </summary>
        public int m_intBREATHVOICE_INT;
        /// <summary>
        /// 呼吸音其他
        /// </summary>
        public string m_strBREATHVOICEINFO_VCHR;
        /// <summary>
        /// 呼吸音音调
        /// </summary>
        public string m_strBREATHVOICEOTHER_VCHR;
        /// <summary>
        /// 心率
        /// </summary>
        public int m_intHEARFREQUENCY_INT;
        /// <summary>
        /// 心律
        /// </summary>
        public int m_intHEARRHYTHM_INT;
        /// <summary>
        /// 杂音
        /// </summary>
        public int m_intSOUFFLE_INT;
        /// <summary>
        /// 杂音其他
        /// </summary>
        public string m_strSOUFFLEINFO_VCHR;
        /// <summary>
        /// 杂音音调
        /// </summary>
        public string m_strSOUFFLEOTHER_VCHR;
        /// <summary>
        /// 压痛
        /// </summary>
        public int m_intPRESSPAIN_INT;
        /// <summary>
        /// 瘢痕
        /// </summary>
        public string m_strSCAR_VCHR;
        /// <summary>
        /// 肝脏
        /// </summary>
        public int m_intLIVER_INT;
        /// <summary>
        /// 肝脏info
        /// </summary>
        public string m_strLIVERINFO_VCHR;
        /// <summary>
        /// 脾脏
        /// </summary>
        public int m_intSPLEEN_INT;
        /// <summary>
        /// 脾脏info
        /// </summary>
        public string m_strSPLEENINFO_VCHR;
        /// <summary>
        /// 双下肢水肿
        /// </summary>
        public int m_intDOUBLECRURAEDEMA_INT;
        /// <summary>
        /// 双下肢水肿度
        /// </summary>
        public int m_intDOUBLECRURAEDEMADEGREE_INT;
        /// <summary>
        /// 下肢弯曲
        /// </summary>
        public int m_intBENDDEGREE_INT;
        /// <summary>
        /// 下肢弯曲描述
        /// </summary>
        public string m_strBENDDEGREEINFO_VCHR;
        /// <summary>
        /// 下肢弯曲度
        /// </summary>
        public string m_strBENDDEGREEOTHER_VCHR;
        /// <summary>
        /// 四肢
        /// </summary>
        public int m_intLIMB_INT;
        /// <summary>
        /// 四肢描述
        /// </summary>
        public string m_strLIMBINFO_VCHR;
        /// <summary>
        /// 外阴
        /// </summary>
        public string m_strPUDENDUM_VCHR;
        /// <summary>
        /// 阴道
        /// </summary>
        public string m_strVAGINA_VCHR;
        /// <summary>
        /// 宫颈
        /// </summary>
        public string m_strCERVIX_VCHR;
        /// <summary>
        /// 子宫
        /// </summary>
        public string m_strUTERUS_VCHR;
        /// <summary>
        /// 子宫附件
        /// </summary>
        public string m_strUTERUSADJUNCT_VCHR;
        /// <summary>
        /// 骨盆测量（骨间径）
        /// </summary>
        public float m_fltINTERSPINOUSDIAMETER_INT;
        /// <summary>
        /// 骨盆测量（骨嵴径）
        /// </summary>
        public float m_fltINTERCRISTALDIAMETER_INT;
        /// <summary>
        /// 骨盆测量（外接合）
        /// </summary>
        public float m_fltEXTERNALCONJUGATE_INT;
        /// <summary>
        /// 骨盆测量（坐骨径）
        /// </summary>
        public float m_fltBIISCHIALDIAMETER_INT;
        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strSCRUTATORID_CHR;
        /// <summary>
        /// 审核意见
        /// </summary>
        public string m_strSCRUTATOR_VCHR;
        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_dtmOPERATORTIME_DAT;
        /// <summary>
        /// 删除人
        /// </summary>
        public string m_strDELETEID_CHR;
        /// <summary>
        /// 删除时间
        /// </summary>
        public DateTime m_dtmDELETETIME_DAT;
        /// <summary>
        /// 检查单位
        /// </summary>
        public string m_strCHECKUNIT_VCHR;
    }
}
