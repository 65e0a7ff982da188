using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 产房阴道检查记录
    /// </summary>
    [Serializable]
    public class clsEMR_VaginalExaminationValue : clsTrackRecordContent
    {
        #region "属性"
        /// <summary>
        /// 检查时间
        /// </summary>
        public DateTime m_dtmEXAMINATIONTIME_DAT = DateTime.MinValue;
        /// <summary>
        /// 阴检原因
        /// </summary>
        public string m_strEXAMINATIONREASON_VCHR = string.Empty;
        /// <summary>
        /// 宫口扩张(1-10CM)
        /// </summary>
        public string m_strMETREURYSIS_VCHR = string.Empty;
        /// <summary>
        /// 先露
        /// </summary>
        public string m_strPRESENTATION_VCHR = string.Empty;
        /// <summary>
        /// 先露高低
        /// </summary>
        public string m_strPRESENTATIONHEIGHT_VCHR = string.Empty;
        /// <summary>
        /// 先露方向
        /// </summary>
        public string m_strPRESENTATIONORIENTATION_VCHR = string.Empty;
        /// <summary>
        /// 头盆
        /// </summary>
        public string m_strSKULL_VCHR = string.Empty;
        /// <summary>
        /// 重叠
        /// </summary>
        public string m_strOVERLAPPING_VCHR = string.Empty;
        /// <summary>
        /// 颅骨水肿
        /// </summary>
        public string m_strCAPUTSUCCEDANEUM_VCHR = string.Empty;
        /// <summary>
        /// 胎膜破裂（1有2无）
        /// </summary>
        public string m_strRUPTUREDFETALMEMBRANES_CHR = string.Empty;
        /// <summary>
        /// 破膜方式（1自然2人工）
        /// </summary>
        public string m_strRUPTUREDMODE_CHR = string.Empty;
        /// <summary>
        /// 破膜时间
        /// </summary>
        public DateTime m_dtmRUPTURETIME_DAT = DateTime.MinValue;
        /// <summary>
        /// 羊水
        /// </summary>
        public string m_strAMNIOTICFLUID_VCHR = string.Empty;
        /// <summary>
        /// 羊水性质
        /// </summary>
        public string m_strAMNIOTICFLUIDCHARACTER_VCHR = string.Empty;
        /// <summary>
        /// FHR
        /// </summary>
        public string m_strFHR_VCHR = string.Empty;
        /// <summary>
        /// 棘间
        /// </summary>
        public string m_strISCHIALSPINE_VCHR = string.Empty;
        /// <summary>
        /// 尾骨
        /// </summary>
        public string m_strCOCCYX_CHR = string.Empty;
        /// <summary>
        /// 骶骨
        /// </summary>
        public string m_strSACRALBONE_VCHR = string.Empty;
        /// <summary>
        /// 耻骨弓
        /// </summary>
        public string m_strPUBICARCH_VCHR = string.Empty;
        /// <summary>
        /// 对角深度
        /// </summary>
        public string m_strDC_VCHR = string.Empty;
        /// <summary>
        /// 坐骨切迹
        /// </summary>
        public string m_strISCHIUMNOTCH_VCHR = string.Empty;
        /// <summary>
        /// 导尿（1有2无）
        /// </summary>
        public string m_strURETHRALCATHETERIZATION_CHR = string.Empty;
        /// <summary>
        /// 尿色
        /// </summary>
        public string m_strPISS_VCHR = string.Empty;
        /// <summary>
        /// 宫缩性质
        /// </summary>
        public string m_strUCCHARACTER_VCHR = string.Empty;
        /// <summary>
        /// 计划
        /// </summary>
        public string m_strPROJECT_VCHR = string.Empty;

        #region 数据类型及对象
        /// <summary>
        /// 阴检原因
        /// </summary>
        public string m_strEXAMINATIONREASON_XML = string.Empty;
        /// <summary>
        /// 宫口扩张(1-10CM)
        /// </summary>
        public string m_strMETREURYSIS_XML = string.Empty;
        /// <summary>
        /// 先露
        /// </summary>
        public string m_strPRESENTATION_XML = string.Empty;
        /// <summary>
        /// 先露高低
        /// </summary>
        public string m_strPRESENTATIONHEIGHT_XML = string.Empty;
        /// <summary>
        /// 先露方向
        /// </summary>
        public string m_strPRESENTATIONORIENTATION_XML = string.Empty;
        /// <summary>
        /// 头盆
        /// </summary>
        public string m_strSKULL_XML = string.Empty;
        /// <summary>
        /// 重叠
        /// </summary>
        public string m_strOVERLAPPING_XML = string.Empty;
        /// <summary>
        /// 颅骨水肿
        /// </summary>
        public string m_strCAPUTSUCCEDANEUM_XML = string.Empty;
        /// <summary>
        /// 羊水
        /// </summary>
        public string m_strAMNIOTICFLUID_XML = string.Empty;
        /// <summary>
        /// 羊水性质
        /// </summary>
        public string m_strAMNIOTICFLUIDCHARACTER_XML = string.Empty;
        /// <summary>
        /// FHR
        /// </summary>
        public string m_strFHR_XML = string.Empty;
        /// <summary>
        /// 棘间
        /// </summary>
        public string m_strISCHIALSPINE_XML = string.Empty;
        /// <summary>
        /// 骶骨
        /// </summary>
        public string m_strSACRALBONE_XML = string.Empty;
        /// <summary>
        /// 耻骨弓
        /// </summary>
        public string m_strPUBICARCH_XML = string.Empty;
        /// <summary>
        /// 对角深度
        /// </summary>
        public string m_strDC_XML = string.Empty;
        /// <summary>
        /// 坐骨切迹
        /// </summary>
        public string m_strISCHIUMNOTCH_XML = string.Empty;
        /// <summary>
        /// 尿色
        /// </summary>
        public string m_strPISS_XML = string.Empty;
        /// <summary>
        /// 宫缩性质
        /// </summary>
        public string m_strUCCHARACTER_XML = string.Empty;
        /// <summary>
        /// 计划
        /// </summary>
        public string m_strPROJECT_XML = string.Empty;
        #endregion

        #region 详细信息
        /// <summary>
        /// 阴检原因
        /// </summary>
        public string m_strEXAMINATIONREASON_RIGHT = string.Empty;
        /// <summary>
        /// 宫口扩张(1-10CM)
        /// </summary>
        public string m_strMETREURYSIS_RIGHT = string.Empty;
        /// <summary>
        /// 先露
        /// </summary>
        public string m_strPRESENTATION_RIGHT = string.Empty;
        /// <summary>
        /// 先露高低
        /// </summary>
        public string m_strPRESENTATIONHEIGHT_RIGHT = string.Empty;
        /// <summary>
        /// 先露方向
        /// </summary>
        public string m_strPRESENTATIONORIENTATION_RIGHT = string.Empty;
        /// <summary>
        /// 头盆
        /// </summary>
        public string m_strSKULL_RIGHT = string.Empty;
        /// <summary>
        /// 重叠
        /// </summary>
        public string m_strOVERLAPPING_RIGHT = string.Empty;
        /// <summary>
        /// 颅骨水肿
        /// </summary>
        public string m_strCAPUTSUCCEDANEUM_RIGHT = string.Empty;
        /// <summary>
        /// 羊水
        /// </summary>
        public string m_strAMNIOTICFLUID_RIGHT = string.Empty;
        /// <summary>
        /// 羊水性质
        /// </summary>
        public string m_strAMNIOTICFLUIDCHARACTER_RIGHT = string.Empty;
        /// <summary>
        /// FHR
        /// </summary>
        public string m_strFHR_RIGHT = string.Empty;
        /// <summary>
        /// 棘间
        /// </summary>
        public string m_strISCHIALSPINE_RIGHT = string.Empty;
        /// <summary>
        /// 骶骨
        /// </summary>
        public string m_strSACRALBONE_RIGHT = string.Empty;
        /// <summary>
        /// 耻骨弓
        /// </summary>
        public string m_strPUBICARCH_RIGHT = string.Empty;
        /// <summary>
        /// 对角深度
        /// </summary>
        public string m_strDC_RIGHT = string.Empty;
        /// <summary>
        /// 坐骨切迹
        /// </summary>
        public string m_strISCHIUMNOTCH_RIGHT = string.Empty;
        /// <summary>
        /// 尿色
        /// </summary>
        public string m_strPISS_RIGHT = string.Empty;
        /// <summary>
        /// 宫缩性质
        /// </summary>
        public string m_strUCCHARACTER_RIGHT = string.Empty;
        /// <summary>
        /// 计划
        /// </summary>
        public string m_strPROJECT_RIGHT = string.Empty;
        #endregion
        #endregion
    }
}
