using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 同步病案数据结构
    /// </summary>
    [Serializable]
    public class clsEMR_SynchronousCaseValue
    {
        /// <summary>
        /// 病案号
        /// </summary>
        public string m_strPRN = string.Empty;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strNAME = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strTIMES = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX = string.Empty;

        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBIRTHDAY = string.Empty;

        /// <summary>
        /// 出生地
        /// </summary>
        public string m_strBIRTHPL = string.Empty;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDCARD = string.Empty;

        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_strNATIVE = string.Empty;

        /// <summary>
        /// 民族
        /// </summary>
        public string m_strNATION = string.Empty;

        /// <summary>
        /// 费别
        /// </summary>
        public string m_strFB = string.Empty;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE = string.Empty;

        /// <summary>
        /// 职业
        /// </summary>
        public string m_strJOB = string.Empty;

        /// <summary>
        /// 婚姻
        /// </summary>
        public string m_strSTATU = string.Empty;

        /// <summary>
        /// 单位名称
        /// </summary>
        public string m_strDWNAME = string.Empty;

        /// <summary>
        /// 单位地址
        /// </summary>
        public string m_strDWADDR = string.Empty;

        /// <summary>
        /// 单位电话
        /// </summary>
        public string m_strDWTELE = string.Empty;

        /// <summary>
        /// 单位邮编
        /// </summary>
        public string m_strDWPOST = string.Empty;

        /// <summary>
        /// 户口地址
        /// </summary>
        public string m_strHKADDR = string.Empty;

        /// <summary>
        /// 户口地址邮编
        /// </summary>
        public string m_strHKPOST = string.Empty;

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string m_strLXNAME = string.Empty;

        /// <summary>
        /// 与联系人关系
        /// </summary>
        public string m_strRELATE = string.Empty;

        /// <summary>
        /// 联系人地址
        /// </summary>
        public string m_strLXADDR = string.Empty;

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string m_strLXTELE = string.Empty;

        /// <summary>
        /// 入院日期
        /// </summary>
        public string m_strRYDATE = string.Empty;

        /// <summary>
        /// 入院时间
        /// </summary>
        public string m_strRYTIME = string.Empty;

        /// <summary>
        /// 入院方式
        /// </summary>
        public string m_strRYINFO = string.Empty;

        /// <summary>
        /// 住院来源
        /// </summary>
        public string m_strSOURCE = string.Empty;

        /// <summary>
        ///入院科室代码
        /// </summary>
        public string m_strRYNUM = string.Empty;

        /// <summary>
        /// 入院科室
        /// </summary>
        public string m_strRYDEPT = string.Empty;

        /// <summary>
        /// 转科科室代码
        /// </summary>
        public string m_strZKNUM = string.Empty;

        /// <summary>
        /// 转科科室
        /// </summary>
        public string m_strZKDEPT = string.Empty;

        /// <summary>
        /// 出院科室代码
        /// </summary>
        public string m_strCYNUM = string.Empty;

        /// <summary>
        /// 出院科室
        /// </summary>
        public string m_strCYDEPT = string.Empty;

        /// <summary>
        /// 出院日期
        /// </summary>
        public string m_strCYDATE = string.Empty;

        /// <summary>
        /// 出院时间
        /// </summary>
        public string m_strCYTIME = string.Empty;

        /// <summary>
        /// 实际住院天数
        /// </summary>
        public string m_strDAYS = string.Empty;

        /// <summary>
        /// 门诊诊断
        /// </summary>
        public string m_strMZZD = string.Empty;

        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strRYZD = string.Empty;

        /// <summary>
        /// 确诊日期
        /// </summary>
        public string m_strQZDATE = string.Empty;

        /// <summary>
        ///提炼ICD本行用空格隔开
        /// </summary>
        public string m_strBFZ = string.Empty;

        /// <summary>
        /// 院内感染
        /// </summary>
        public string m_strYNGR = string.Empty;

        /// <summary>
        /// 病理诊断
        /// </summary>
        public string m_strPHZD = string.Empty;

        /// <summary>
        /// 过敏药物
        /// </summary>
        public string m_strGMYW = string.Empty;

        /// <summary>
        /// 血型
        /// </summary>
        public string m_strBLOOD = string.Empty;

        /// <summary>
        /// 抢救次数
        /// </summary>
        public string m_strQJTIMES = string.Empty;

        /// <summary>
        /// 抢救成功次数
        /// </summary>
        public string m_strSUCTIMES = string.Empty;

        /// <summary>
        /// 手术情况
        /// </summary>
        public string m_strSZQX = string.Empty;

        /// <summary>
        /// 手术名称
        /// </summary>
        public string m_strBODY = string.Empty;

        /// <summary>
        /// 总费用
        /// </summary>
        public string m_strSUM1 = string.Empty;

        /// <summary>
        /// 床位费
        /// </summary>
        public string m_strCWF = string.Empty;

        /// <summary>
        /// 西药费
        /// </summary>
        public string m_strXYF = string.Empty;

        /// <summary>
        /// 中药费
        /// </summary>
        public string m_strZYF = string.Empty;

        /// <summary>
        /// 中成药费
        /// </summary>
        public string m_strZCYF = string.Empty;

        /// <summary>
        /// 中草药费
        /// </summary>
        public string m_strZCHF = string.Empty;

        /// <summary>
        /// 检查费
        /// </summary>
        public string m_strJCF = string.Empty;

        /// <summary>
        /// 治疗费
        /// </summary>
        public string m_strZLF = string.Empty;

        /// <summary>
        /// 放射费
        /// </summary>
        public string m_strFSF = string.Empty;

        /// <summary>
        /// 手术费
        /// </summary>
        public string m_strSSF = string.Empty;

        /// <summary>
        /// 会诊费
        /// </summary>
        public string m_strHYF = string.Empty;

        /// <summary>
        /// 输血费
        /// </summary>
        public string m_strSXF = string.Empty;

        /// <summary>
        /// 输氧费
        /// </summary>
        public string m_strSYF = string.Empty;

        /// <summary>
        /// 接生费
        /// </summary>
        public string m_strJSF = string.Empty;

        /// <summary>
        /// 护理费
        /// </summary>
        public string m_strHLF = string.Empty;

        /// <summary>
        /// 其它费
        /// </summary>
        public string m_strQTF = string.Empty;

        /// <summary>
        /// 门诊费用
        /// </summary>
        public string m_strMZF = string.Empty;

        /// <summary>
        /// 已缴费用
        /// </summary>
        public string m_strYEF = string.Empty;

        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPCF = string.Empty;

        /// <summary>
        /// 标本量
        /// </summary>
        public string m_strSAMPLE = string.Empty;

        /// <summary>
        /// 标本质量
        /// </summary>
        public string m_strQUALITY = string.Empty;

        /// <summary>
        /// 主任医生
        /// </summary>
        public string m_strZRDOCT = string.Empty;

        /// <summary>
        /// 住院医生
        /// </summary>
        public string m_strZZDOCT = string.Empty;

        /// <summary>
        /// 住院医生
        /// </summary>
        public string m_strZYDOCT = string.Empty;

        /// <summary>
        /// 实习医生
        /// </summary>
        public string m_strSXDOCT = string.Empty;

        /// <summary>
        /// 病理号
        /// </summary>
        public string m_strBMY = string.Empty;

        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strMZACCO = string.Empty;

        /// <summary>
        /// 入院次数
        /// </summary>
        public string m_strRYACCO = string.Empty;

        /// <summary>
        /// 病案状态
        /// </summary>
        public string m_strOPACCO = string.Empty;

        /// <summary>
        /// 疑似
        /// </summary>
        public string m_strTWILL = string.Empty;

        /// <summary>
        /// 抢救病人
        /// </summary>
        public string m_strQJBR = string.Empty;

        /// <summary>
        /// 抢救成功
        /// </summary>
        public string m_strQJSUC = string.Empty;

        /// <summary>
        /// 胎儿数
        /// </summary>
        public string m_strBABYNUM = string.Empty;

        /// <summary>
        /// 实习费用
        /// </summary>
        public string m_strSXFY = string.Empty;

        /// <summary>
        /// 输液费用
        /// </summary>
        public string m_strSYFY = string.Empty;

        /// <summary>
        /// 是否在术后72H死亡
        /// </summary>
        public string m_strIFZDSS = string.Empty;

        /// <summary>
        /// 是否外院诊疗
        /// </summary>
        public string m_strIFBZZL = string.Empty;

        /// <summary>
        /// 是否由本院抢录
        /// </summary>
        public string m_strIFINPUT = string.Empty;

        /// <summary>
        /// Every field in this class is a string, including dates, times, day counts and fees.
        /// clsEMR_SynchronousCase_BA2 holds the day count as int (m_intDAYS) and the fees as
        /// double, so moving a value across needs parsing, and the string.Empty default is not a
        /// number. For example, int.Parse("") throws FormatException, while "12" gives 12.
        /// double.Parse takes the decimal separator from the current culture unless a format
        /// provider is passed, so "1234.50" parses as 1234.5 only under a culture that uses a
        /// point. m_strID itself has no description.
        /// </summary>
        public string m_strID = string.Empty;


        /// <summary>
        /// 入院来源
        /// </summary>
        public string m_strRYSOURE = string.Empty;

        /// <summary>
        /// 门诊主诊代码
        /// </summary>
        public string m_strMZZD_ZY = string.Empty;

        /// <summary>
        /// 门诊主诊ICD10编码
        /// </summary>
        public string m_strMZZD_ZY10 = string.Empty;

        /// <summary>
        /// 入院主诊代码
        /// </summary>
        public string m_strRYZD_ZY = string.Empty;

        /// <summary>
        /// 入院主诊ICD10编码
        /// </summary>
        public string m_strRYZD_ZY10 = string.Empty;

        /// <summary>
        /// 出院主诊代码
        /// </summary>
        public string m_strWYZD = string.Empty;

        /// <summary>
        /// 离院方式
        /// </summary>
        public string m_strCYFS = string.Empty;

        /// <summary>
        /// 治疗类别
        /// </summary>
        public string m_strZLLB = string.Empty;

        /// <summary>
        /// 现主治医师
        /// </summary>
        public string m_strZZZY = string.Empty;

        /// <summary>
        /// 出院主诊ICD10编码
        /// </summary>
        public string m_strICDM10_Z = string.Empty;

        /// <summary>
        /// 住院登记ID
        /// </summary>
        public string m_strRegisterID = string.Empty;

        /// <summary>
        /// m_strRegisterID and m_strPatientID have no field in BA1 to BA4, so a copy to or from
        /// those classes does not carry them. Like every field here, they start as string.Empty, so
        /// an empty value cannot be told apart from one never set.
        /// </summary>
        public string m_strPatientID = string.Empty;
    }
}
