using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsEMR_GYLis_VO.cs
    /// 文件功能描述：妇幼婴儿化验值对象
    /// </summary>
    [System.Serializable]
    public class clsEMR_GYLis_VO
    {
        /// <summary>
        /// 住院病历页面上ID
        /// </summary>
        public String m_strPrintID;

        /// <summary>
        /// 住院病历页面上姓名
        /// </summary>
        public String m_strPrintName;

        /// <summary>
        /// 住院病历页面上性别
        /// </summary>
        public String m_strPrintSex;

        /// <summary>
        /// 住院病历页面上年龄
        /// </summary>
        public String m_strPrintAge;

        /// <summary>
        /// 住院病历页面上住院号
        /// </summary>
        public String m_strReginID;

        /// <summary>
        /// 住院病历页面上打印类型
        /// </summary>
        public String m_strPrintType;

        /// <summary>
        /// 血标本号
        /// </summary>
        public String m_strBbh;

        /// <summary>
        /// 病人类型
        /// </summary>
        public String m_strBbtype;

        /// <summary>
        /// 床号
        /// </summary>
        public String m_strChuangID;

        /// <summary>
        /// 科室名称
        /// </summary>
        public String m_strKeShi;

        /// <summary>
        /// 临床诊断
        /// </summary>
        public String m_strZhenDuan;

        /// <summary>
        /// 医生备注
        /// </summary>
        public String m_strBeizhu;

        /// <summary>
        /// 用于测试 u代码(连接lab用)
        /// </summary>
        public String m_strDocID;

        /// <summary>
        /// 化验项目编号
        /// </summary>
        public String m_strXmbh;

        /// <summary>
        /// 化验代号
        /// </summary>
        public String m_strXmdh;

        /// <summary>
        /// 化验项目名称
        /// </summary>
        public String m_strPrXmName;

        /// <summary>
        /// 结果
        /// </summary>
        public String m_strJieguo;

        /// <summary>
        /// 单位
        /// </summary>
        public String m_strDanwei;

        /// <summary>
        /// 参考值
        /// </summary>
        public String m_strCankao;

        /// <summary>
        /// 异常标志
        /// </summary>
        public String m_strBaogao;

        /// <summary>
        /// 标本编号
        /// </summary>
        public String m_strBiaoBianhao;

        /// <summary>
        /// 采样日期
        /// </summary>
        public DateTime m_dtJieshouDate;

        /// <summary>
        /// 检测日期
        /// </summary>
        public DateTime m_dtJianceDate;

        /// <summary>
        /// 报告日期
        /// </summary>
        public DateTime m_dtBaogaoDate;

        /// <summary>
        /// 检验人
        /// </summary>
        public String m_strJianName;

        /// <summary>
        /// 复核人
        /// </summary>
        public String m_strFuheName;

        /// <summary>
        /// 提示信息
        /// </summary>
        public String m_strTishi;
    }
}
