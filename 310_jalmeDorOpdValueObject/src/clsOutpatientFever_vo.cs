using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// <br>[Create Date] = 2011/09/19</br>
    /// <br>[Description] = 疑似传染病病报卡VO对象</br>
    /// </summary>
    [Serializable]
    public class clsOutpatientFever_vo : clsJALMEDOR_BaseVO
    {
        #region field
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCASEHISID_CHR = string.Empty;

        #region 状态
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
        #endregion

        #region 修改时间
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;
        #endregion

        #region 病历号
        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strPATIENTID_CHR = string.Empty;
        #endregion

        #region 挂号ID
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
        #endregion

        #region 病历诊线医生
        /// <summary>
        /// 病历诊线医生
        /// </summary>
        public string m_strDIAGDR_CHR = string.Empty;
        #endregion

        #region 病历诊线科室
        /// <summary>
        /// 病历诊线科室
        /// </summary>
        public string m_strDIAGDEPT_CHR = string.Empty;
        #endregion

        #region 记录人员
        /// <summary>
        /// 记录人员
        /// </summary>
        public string m_strRECORDEMP_CHR = string.Empty;
        #endregion

        #region 病历记录时间
        /// <summary>
        /// 病历记录时间
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;
        #endregion

        #region 病历诊断
        /// <summary>
        /// 病历诊断
        /// </summary>
        public string m_strDIAGMAIN_VCHR = string.Empty;
        #endregion

        #region 目前症状诊断
        /// <summary>
        /// 目前症状诊断
        /// </summary>
        public string m_strDIAGCURR_VCHR = string.Empty;
        #endregion

        #region 病史诊断
        /// <summary>
        /// 病史诊断
        /// </summary>
        public string m_strDIAGHIS_VCHR = string.Empty;
        #endregion

        #region 辅助检查诊断
        /// <summary>
        /// 辅助检查诊断 
        /// </summary>
        public string m_strAIDCHECK_VCHR = string.Empty;
        #endregion

        #region 诊断
        /// <summary>
        /// 诊断内容
        /// </summary>
        public string m_strDIAG_VCHR = string.Empty;
        #endregion

        #region 治疗
        /// <summary>
        /// 治疗内容
        /// </summary>
        public string m_strTREATMENT_VCHR = string.Empty;
        #endregion

        #region 备注
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strREMARK_VCHR = string.Empty;
        #endregion

        #region 过敏药物
        /// <summary>
        /// 过敏药物
        /// </summary>
        public string m_strANAPHYLAXIS_VCHR = string.Empty;
        #endregion
        #region 体检分析
        /// <summary>
        /// 体检分析
        /// </summary>
        public string m_strBODYCHECK_VCHR = string.Empty;
        #endregion
        #region 既往病史
        /// <summary>
        /// 既往病史
        /// </summary>
        public string m_strPRIHIS_VCHR = string.Empty;
        #endregion
        #region 当前就诊ID
        /// <summary>
        /// 当前就诊ID
        /// </summary>
        public string m_strPARCASEHISID_CHR = string.Empty;
        #endregion
        #region 科室选择"会诊科室"
        /// <summary>
        /// 科室选择"会诊科室"
        /// </summary>
        public string m_strCALDEPT_VCHR = string.Empty;
        #endregion

        #region 流行病学史"流行病学史"
        /// <summary>
        /// 流行病学史"流行病学史"
        /// </summary>
        public string m_strEPIDEMIOLOGY = string.Empty;
        #endregion
        #region 体温"体温"
        /// <summary>
        /// "体温
        /// </summary>
        public string m_strBODYTEMPERATURE = string.Empty;
        #endregion
        #region 白细胞计数"白细胞计数"
        /// <summary>
        /// 白细胞计数
        /// </summary>
        public string m_strLEUKOCYTE = string.Empty;
        #endregion
        #region 胸部X线检查"胸部X线检查"
        /// <summary>
        /// 胸部X线检查
        /// </summary>
        public string m_strCHEST = string.Empty;
        #endregion
        #region 其他诊断"其他诊断"
        /// <summary>
        /// 其他诊断
        /// </summary>
        public string m_strOTHER = string.Empty;
        #endregion
        #region 目前去向"目前去向"
        /// <summary>
        /// 目前去向
        /// </summary>
        public string m_strWHEREABOUTS = string.Empty;
        #endregion
        #region 腹泻"起病日期"
        /// <summary>
        /// 腹泻"起病日期"
        /// </summary>
        public string m_strDISEASEBEGINDATE_VCHR = string.Empty;
        #endregion
        #region "头痛
        /// <summary>
        /// "头痛
        /// </summary>
        public int m_intHEADACHE;
        #endregion
        #region "咽痛
        /// <summary>
        /// "咽痛
        /// </summary>
        public int m_intSORETHROAT;
        #endregion
        #region "胸闷
        /// <summary>
        /// "胸闷
        /// </summary>
        public int m_intCHESTTIGHTNESS;
        #endregion
        #region "气喘
        /// <summary>
        /// "气喘
        /// </summary>
        public int m_intGASP;
        #endregion
        #region "腹泻
        /// <summary>
        /// "腹泻
        /// </summary>
        public int m_intDIARRHEA;
        #endregion
        #region "呼吸道传染病症
        /// <summary>
        /// "呼吸道传染病症
        /// </summary>
        public int m_intISRESPIRATORY;
        #endregion
        #region "有无感染性
        /// <summary>
        /// "有无感染性
        /// </summary>
        public int m_intISINFECTION;
        #endregion
        #region "第一次腹泻
        /// <summary>
        /// "第一次腹泻
        /// </summary>
        public int m_intFirstDia;
        #endregion

        #endregion
    }
}
