using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 门诊药房发药摆药病人列表信息
    /// </summary>
    [Serializable]
    public class clsMedStorePatientListInfo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAG_VCHR;

        /// <summary>
        /// 家庭电话
        /// </summary>
        public string m_strHOMEPHONE_VCHR;

        /// <summary>
        /// 发药窗口
        /// </summary>
        public string m_strSENDWINDOWID;

        /// <summary>
        /// Null until assigned; check before iterating.
        /// </summary>
        public List<clsOutPatientRecipeInfo> m_objRecipeList;

        /// <summary>
        /// Status held as text, so compare as a string.
        /// </summary>
        public string m_strPSTATUS_INT;

        /// <summary>
        /// 候诊日期
        /// </summary>
        public DateTime m_datTREATDATE_DAT;

        /// <summary>
        /// 候诊人员
        /// </summary>
        public string m_strTREATEMP_CHR;

        /// <summary>
        /// 窗口编号
        /// </summary>
        public string m_strWINDOWID_CHR;

        /// <summary>
        /// 病人名称
        /// </summary>
        public string m_strNAME_VCHR;

        /// <summary>
        /// 挂号编号
        /// </summary>
        public string m_strREGISTERNO_CHR;

        /// <summary>
        /// 挂号时间
        /// </summary>
        public DateTime m_datREGISTERDATE_DAT;

        /// <summary>
        /// 账户编号
        /// </summary>
        public string m_strPATIENTCARDID_CHR;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDCARD_CHR;

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_datBIRTH_DAT;

        /// <summary>
        /// 挂号名称
        /// </summary>
        public string m_strPAYTYPENAME_VCHR;

        /// <summary>
        /// 病人姓
        /// </summary>
        public string m_strLASTNAME_VCHR;

        /// <summary>
        /// Flag held as text, so "0" and "" differ.
        /// </summary>
        public string m_strAUTOPRINT_INT;//是否自动打印

        public string m_strPATIENTID_CHR;//病人编号

        public string m_strMEDSTOREID_CHR;//摆药中心ID
        /// <summary>
        /// DateTime fields without an initializer start at DateTime.MinValue, meaning not set.
        /// </summary>
        public DateTime m_datGIVEDATE_DAT;//摆药时间
        public string m_strGIVEEMP_CHR;//摆药人
        public DateTime m_datRETURNDATE_DAT;//退药日期
        public string m_strRETURNEMP_CHR;//退药人
        public string m_strSENDNAME;//发药窗口名称
        public string m_strSID_INT;//处方类型
        /// <summary>
        /// Held as text; an empty or null value leaves the voiding step without the number it
        /// needs.
        /// </summary>
        public string m_strSERNO_CHR;//发药流水号，处方申请单作废的时候需要有发药流水号
        /// <summary>
        /// Flag held as text, like m_strAUTOPRINT_INT.
        /// </summary>
        public string m_strINJECTPRINT_INT;//注射单是否打印过

        public string m_strPayTypeID = string.Empty;//费用类型
        public string m_strRecipeTypeName = string.Empty; //处方类型名称

        /// <summary>
        /// Calling counters start at 0 on a new object.
        /// </summary>
        public int m_intCurrentCall;

        public int m_intCalled;

        /// <summary>
        /// Starts at 0, so unset rows tie when ordered by it.
        /// </summary>
        public int m_intOrderNo;

    }
}
