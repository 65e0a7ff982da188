using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 配血结果单VO
    /// </summary>
    [Serializable()]
    public class clsBloodMatchReportVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 配血结果单号
        /// </summary>
        public string m_strMATCH_REPORT_ID_CHR;
        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strAPPLY_ID_CHR;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_VCHR;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_VCHR;
        /// <summary>
        /// 患者血型
        /// </summary>
        public string m_strPATIENT_BLOOD_TYPE_VCHR;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDEPARTMENT_DESC_CHR;
        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strBED_NO_VCHR;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENT_NO_VCHR;
        /// <summary>
        /// 输胎史
        /// </summary>
        public string m_strTRANSFUSION_CHARACTER_VCHR;
        /// <summary>
        /// 申请血制品名称
        /// </summary>
        public string m_strBLOOD_KIND_NAME_VCHR;
        /// <summary>
        /// 申请量
        /// </summary>
        public float m_fltAPPLY_BLOOD_CAPACITY_NUM;
        /// <summary>
        /// 申请量单位
        /// </summary>
        public string m_strAPPLY_BLOOD_CAPACITY_UNIT_VCHR;
        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strMATCH_OPR_NAME_VCHR;
        /// <summary>
        /// 复核人
        /// </summary>
        public string m_strREMATCH_OPR_NAME_VCHR;
        /// <summary>
        /// 血型结果
        /// </summary>
        public string m_strCHECK_BLOOD_TYPE_VCHR;
        /// <summary>
        /// 拟出库时间
        /// </summary>
        public string m_strPREARRANGE_OUT_DAT;
        /// <summary>
        /// 不规则抗体检查结果
        /// </summary>
        public string m_strIRREGULAR_ANTIBODY_RESULT_VCHR;
        /// <summary>
        /// 结论处理
        /// </summary>
        public string m_strOHTER_RESULT_VCHR;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string m_strMATCH_OPR_ID_CHR;
        /// <summary>
        /// 复核人ID
        /// </summary>
        public string m_strREMATCH_OPR_ID_CHR;
        /// <summary>
        /// 操作时间
        /// </summary>
        public string m_strMATCH_DAT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strMATCH_SUMMARY_VCHR;
        /// <summary>
        /// 状态
        /// </summary>
        public enmBIS_ReportStatus m_enmMATCH_STATUS_INT;
        /// <summary>
        /// 更改时间
        /// </summary>
        public string m_strMODIFY_DAT;


    }
}
