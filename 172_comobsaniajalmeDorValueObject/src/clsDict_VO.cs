using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 报表相关VO
    /// <summary>
    /// 报表类型VO
    /// </summary>
    [Serializable]
    public class clsReportMain_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 报表ID
        /// </summary>
        public string strReportID;
        /// <summary>
        /// 报表名称
        /// </summary>
        public string strReportName;
        /// <summary>
        /// 报表标志
        /// 1：发报表(供医生使用) 2：收报表(供各种数据收集科室填报用)
        /// </summary>
        public int intFlagType;
    }
    /// <summary>
    /// 报表子组分类VO
    /// </summary>
    [Serializable]
    public class clsReportDetail_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 报表ID
        /// </summary>
        public string strReportID;
        /// <summary>
        /// 报表子组ID
        /// </summary>
        public string strGroupID;
        /// <summary>
        /// 报表子组名称
        /// </summary>
        public string strGroupName;
        /// <summary>
        /// 表格列出方式
        /// 1：横向 2：纵向
        /// </summary>
        public string strType;
    }
    /// <summary>
    /// 报表子组明细对应报表种类VO
    /// </summary>
    [Serializable]
    public class clsGroupDetail_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 报表ID
        /// </summary>
        public string strReportID;
        /// <summary>
        /// 报表子组ID
        /// </summary>
        public string strGroupID;
        /// <summary>
        /// 报表种类ID
        /// </summary>
        public string strTypeID;
        /// <summary>
        /// 排序标志
        /// </summary>
        public int intFlag;

    }
    #endregion

    /// <summary>
    /// 数据字典VO
    /// </summary>
    [Serializable]
    public class clsTypeDict_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 拼音码
        /// </summary>
        public string strJXCODE_CHR;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string strWBCODE_CHR;
        /// <summary>
        /// 局部检查编码
        /// </summary>
        public string strPYCODE_CHR;
        /// <summary>
        /// 字典名称
        /// </summary>
        public string strDICTNAME_VCHR;
        /// <summary>
        /// 字典编码
        /// </summary>
        public string strDICTID_CHR;
        /// <summary>
        /// 字典类型
        /// </summary>
        public string strDICTKIND_CHR;
        /// <summary>
        /// 字典排序ID
        /// </summary>
        public string strDICTSEQID_CHR;
        /// <summary>
        /// 代码分层
        /// </summary>
        public string strDICTDEFICODE_VCHR;
    }
    /// <summary>
    /// 影像会诊VO
    /// </summary>
    [Serializable]
    public class clsInvAuditing_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 图像标识
        /// </summary>
        public string strBASESEQID_CHR;
        /// <summary>
        ///  censor 病历号
        /// </summary>
        public string strSEQID_CHR;
        /// <summary>
        /// sendDoctorRequestag 送检医生要求
        /// </summary>
        public string strSTATUS_INT;
        /// <summary>
        /// reportDoctorDiagnose 报告医生诊断	
        /// </summary>
        public string strCFEMPID_CHR;
        /// <summary>
        /// remittal 首诊符合
        /// </summary>
        public string strCF_DAT;

    }
    /// <summary>
    /// 中药用法对应项目VO
    /// </summary>
    [Serializable]
    public class clsCMUsageToItemVo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 行号
        /// </summary>
        public string m_strRowNo;
        /// <summary>
        /// 用法编码
        /// </summary>
        public string m_strUsageID;
        /// <summary>
        /// 项目编码
        /// </summary>
        public string m_strItemID;
        /// <summary>
        /// 数量
        /// </summary>
        public int m_intQTY_DEC;
        /// <summary>
        /// 0:自选项目 1:必开项目
        /// </summary>
        public int m_intCLINICTYPE_INT;
        /// <summary>
        /// 医保单次限量
        /// </summary>
        public int m_intBIHQTY_DEC;
        /// <summary>
        /// 医保统筹类型
        /// </summary>
        public int m_intBIHTYPE_INT;
        /// <summary>
        /// 是否含常规用法
        /// </summary>
        public int m_intCONTINUEUSETYPE_INT;
    }
}
