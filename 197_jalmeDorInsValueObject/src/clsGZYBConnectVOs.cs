using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 医保连接参数(读自医保配置：前置机数据库连接串、医院编号、铁路医保服务地址等)
    /// </summary>
    [Serializable]
    public class clsYBConnectParm_VO : clsJALMEDOR_BaseVO
    {
        public string SQLParm = string.Empty;//前置机数据库连接串
        public string HospCode = string.Empty;//医院编号
        public string DSN = string.Empty;
        public string DBQ = string.Empty;
        public string GZRail_Server = string.Empty;//广州铁路医保：服务器
        public string GZRail_Port = string.Empty;//端口
        public string GZRail_Servlet = string.Empty;
        public string GZRail_Staff_ID = string.Empty;//操作员
        public string GZRail_Staff_PWD = string.Empty;
        public string GZRail_Hosp_ID = string.Empty;//医院编号
        public string GZRail_Hosp_Name = string.Empty;
        public string GZRail_Center_ID = string.Empty;//中心编号
        public string GZRail_Center_Name = string.Empty;
        public string GZRail_Com1 = string.Empty;
        public string GZRail_Icd_Flag = string.Empty;
    }

    /// <summary>
    /// 广州医保费用明细(前置机费用表一行)
    /// </summary>
    [Serializable]
    public class clsGZYB_VO : clsJALMEDOR_BaseVO
    {
        public string JYDJH = string.Empty;//交易登记号
        public string YYBH = string.Empty;//医院编号
        public string GMSFHM = string.Empty;//身份证号
        public string ZYH = string.Empty;//住院号/门诊号
        public string RYRQ = string.Empty;//入院日期
        public string XMXH = string.Empty;//项目序号
        public string XMBH = string.Empty;//项目编号
        public string XMMC = string.Empty;//项目名称
        public string FLDM = string.Empty;//分类代码
        public string YPGG = string.Empty;//规格
        public string YPJX = string.Empty;//剂型
        public string JG = string.Empty;//单价
        public string MCYL = string.Empty;//数量
        public string JE = string.Empty;//金额
        public string BZ1 = string.Empty;
        public string BZ2 = string.Empty;
        public string BZ3 = string.Empty;
        public string FYRQ = string.Empty;//费用日期
        public string YPLY = string.Empty;//药品来源
        public string DRBZ = string.Empty;//导入标志
    }

    /// <summary>
    /// 广州铁路医保费用明细
    /// </summary>
    [Serializable]
    public class clsGTYB_VO : clsJALMEDOR_BaseVO
    {
        public string m_strHosSerial = string.Empty;//医院流水号
        public string m_strOppSerialFee = string.Empty;//中心费用序号
        public string m_strHisItemCode = string.Empty;
        public string m_strHisItemName = string.Empty;
        public string m_strMediItemType = string.Empty;
        public string m_strStatType = string.Empty;
        public string m_strFeeDate = string.Empty;
        public string m_strModel = string.Empty;
        public string m_strStandard = string.Empty;
        public string m_strUnit = string.Empty;
        public string m_strPrice = string.Empty;
        public string m_strDosage = string.Empty;
        public string m_strMoney = string.Empty;
        public string m_strFactory = string.Empty;
        public string m_strUsageFlag = string.Empty;
        public string m_strUsageDays = string.Empty;
    }
}
