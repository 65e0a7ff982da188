using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 表结构STDHHISIO.BA2;
    /// 住院历史主表信息
    /// </summary>
    [Serializable]
    public class clsEMR_SynchronousCase_BA2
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
        public int m_intDAYS;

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
        /// 是否死检
        /// </summary>
        public string m_strIFSS = string.Empty;

        /// <summary>
        /// 附言款
        /// </summary>
        public string m_strFYK = string.Empty;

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
        /// 手术
        /// </summary>
        public string m_strSZ = string.Empty;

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
        public double m_dblSUM1;

        /// <summary>
        /// 床位费
        /// </summary>
        public double m_dblCWF;

        /// <summary>
        /// 西药费
        /// </summary>
        public double m_dblXYF;

        /// <summary>
        /// 中药费
        /// </summary>
        public double m_dblZYF;

        /// <summary>
        /// 中成药费
        /// </summary>
        public double m_dblZCYF;

        /// <summary>
        /// 中草药费
        /// </summary>
        public double m_dblZCHF;

        /// <summary>
        /// 检查费
        /// </summary>
        public double m_dblJCF;

        /// <summary>
        /// 治疗费
        /// </summary>
        public double m_dblZLF;

        /// <summary>
        /// 放射费
        /// </summary>
        public double m_dblFSF;

        /// <summary>
        /// 手术费
        /// </summary>
        public double m_dblSSF;

        /// <summary>
        /// 会诊费
        /// </summary>
        public double m_dblHYF;

        /// <summary>
        /// 输血费
        /// </summary>
        public double m_dblSXF;

        /// <summary>
        /// 输氧费
        /// </summary>
        public double m_dblSYF;

        /// <summary>
        /// 接生费
        /// </summary>
        public double m_dblJSF;

        /// <summary>
        /// 其它费
        /// </summary>
        public double m_dblQTF;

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
        /// m_strOPACCO2 to m_strOPACCO4 have no description and no counterpart in
        /// clsEMR_SynchronousCaseValue, which has only m_strOPACCO. The same holds for m_strIFSS,
        /// m_strFYK, m_strSZ, m_strTHREQZ, m_strQJFF, m_strBACK, m_strWORKDATE, m_strMZDOCT and
        /// m_strZLF_ZY. Anything filled only from that class leaves these at string.Empty. Going
        /// the other way, m_strHLF, m_strMZF, m_strYEF and m_strPCF there have no field here.
        /// m_intDAYS and the m_dbl fee fields are value types that start at 0. An unfilled row
        /// therefore reads as zero days and zero cost rather than as missing, and cannot be told
        /// apart from a real zero.
        /// </summary>
        public string m_strOPACCO2 = string.Empty;

        /// <summary>
        /// The numbered copies start at 2. Only the unsuffixed m_strOPACCO above has a description,
        /// and nothing in the class links the four values to each other.
        /// </summary>
        public string m_strOPACCO3 = string.Empty;

        /// <summary>
        /// This is the last of the run. All four are strings defaulting to string.Empty, so if any
        /// is read as a number or date, an untouched field yields an empty string, which int.Parse
        /// and DateTime.Parse reject with FormatException.
        /// </summary>
        public string m_strOPACCO4 = string.Empty;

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
        /// 三基服务
        /// </summary>
        public string m_strTHREQZ = string.Empty;

        /// <summary>
        /// 胎儿数
        /// </summary>
        public string m_strBABYNUM = string.Empty;

        /// <summary>
        /// 治疗类别
        /// </summary>
        public string m_strZLLB = string.Empty;

        /// <summary>
        /// 一次抢救成功的原因
        /// </summary>
        public string m_strQJFF = string.Empty;

        /// <summary>
        /// 麻醉手术及死亡患者及手术并发症记录表单STDHHISIO.BA2_BACK
        /// </summary>
        public string m_strBACK = string.Empty;

        /// <summary>
        /// 实习费用
        /// </summary>
        public string m_strSXFY = string.Empty;

        /// <summary>
        /// 输液费用
        /// </summary>
        public string m_strSYFY = string.Empty;

        /// <summary>
        /// 做此病案的当前时间记录表单STDHHISIO.BA2_WORKDATE
        /// </summary>
        public string m_strWORKDATE = string.Empty;

        /// <summary>
        /// 是否在术后72H死亡
        /// </summary>
        public string m_strIFZDSS = string.Empty;

        /// <summary>
        /// 是否外院诊疗
        /// </summary>
        public string m_strIFBZZL = string.Empty;

        /// <summary>
        /// 参与病案的门诊医生
        /// </summary>
        public string m_strMZDOCT = string.Empty;

        /// <summary>
        ///西医治疗费 
        /// </summary>
        public string m_strZLF_ZY = string.Empty;
    }
}
