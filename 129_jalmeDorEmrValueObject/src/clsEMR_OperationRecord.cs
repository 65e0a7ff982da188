using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 手术记录
    /// </summary>
     [Serializable]
   public class clsEMR_OperationRecord : clsTrackRecordContent
    {
        #region 数据库对应属性
        /// <summary>
        /// 已经转化为噶扎混合格式  不转化为XML格式
        /// </summary>
        public string m_strOPERATIONNAMEXML = string.Empty;

        /// <summary>
        /// 已经转化为噶扎混合格式  不转化为XML格式
        /// </summary>
        public string m_strANAESTHESIACATEGORYDOSAGEXML = string.Empty;

        /// <summary>
        /// 已经转化为噶扎混合格式  不转化为XML格式
        /// </summary>
        public string m_strDIAGNOSEBEFOREOPERATIONXML = string.Empty;

        /// <summary>
            /// 已经转化为噶扎混合格式  不转化为XML格式
            /// </summary>
        public string m_strDIAGNOSEINOPERATIONXML = string.Empty;

        /// <summary>
            /// 已经转化为噶扎混合格式  不转化为XML格式
            /// </summary>
        public string m_strOPERATIONPROCESSXML = string.Empty;

        /// <summary>
        /// 实施名称
        /// </summary>
        public string m_strOPERATIONNAME = string.Empty;

        /// <summary>
        /// 检查方法
        /// </summary>
        public string m_strANAESTHESIACATEGORYDOSAGE = string.Empty;

        /// <summary>
        /// 治疗措施
        /// </summary>
        public string m_strDIAGNOSEBEFOREOPERATION = string.Empty;

        /// <summary>
        /// 用药名称
        /// </summary>
        public string m_strDIAGNOSEINOPERATION = string.Empty;

        /// <summary>
        /// 输血名称
        /// </summary>
        public string m_strOPERATIONPROCESS = string.Empty;

        /// <summary>
        /// DateTime.MinValue is the unset value for both operation times. Check for it before
        /// computing a duration or printing a time.
        /// </summary>
        public DateTime m_dtmOPBEGINDATE = DateTime.MinValue;

        /// <summary>
        /// This is stored independently of m_dtmOPBEGINDATE. Nothing here keeps the end time after
        /// the start time.
        /// </summary>
        public DateTime m_dtmOPENDDATE = DateTime.MinValue;

        /// <summary>
        /// 实施名称右侧文本
        /// </summary>
        public string m_strOPERATIONNAME_RIGHT = string.Empty;

        /// <summary>
        /// 检查方法
        /// </summary>
        public string m_strANACATEGORYDOSAGE_RIGHT = string.Empty;

        /// <summary>
        /// 治疗措施
        /// </summary>
        public string m_strDIABEFOREOPERATION_RIGHT = string.Empty;

        /// <summary>
        /// 用药名称
        /// </summary>
        public string m_strDIAAFTEROPERATION_RIGHT = string.Empty;

        /// <summary>
        /// 输血名称
        /// </summary>
        public string m_strOPERATIONPROCESS_RIGHT = string.Empty;

        /// <summary>
        /// 病灶所见
        /// </summary>
        public string m_strBinglisuojian_Right = string.Empty;
        /// <summary>
        /// This uses the same value, right-side text and XML companion layout as the items above.
        /// The suffix here is the mixed-case _Right.
        /// </summary>
        public string m_strBinglisuojian = string.Empty;
        public string m_strBinglisuojianXML = string.Empty;

        #region//搜索条件
        /// <summary>
        /// 手术级别
        /// </summary>
        public string m_strSSJB = string.Empty;

        /// <summary>
        /// 麻醉级别
        /// </summary>
        public string m_strMZJB = string.Empty;

        /// <summary>
        /// 手术范围
        /// </summary>
        public string m_strSSFX = string.Empty;

        /// <summary>
        /// 完成时间大于3小时
        /// </summary>
        public string m_strOver3Hour = string.Empty;
        #endregion

        /// <summary>
        /// Blood follows the same value, _Right and XML triple as m_strBinglisuojian. Like the
        /// search flags, every field starts as string.Empty.
        /// </summary>
        public string m_strBlood = string.Empty;
        public string m_strBlood_Right = string.Empty;
        public string m_strBloodXML = string.Empty;

        /// <summary>
        /// 数量大于1500Ml
        /// </summary>
        public string m_strOver1500 = string.Empty;

        /// <summary>
        /// 输血前反应
        /// </summary>
        public string m_strBeforeOP = string.Empty;

        /// <summary>
        /// 输血后反应
        /// </summary>
        public string m_strBackOP = string.Empty;
        #endregion

    }
}
