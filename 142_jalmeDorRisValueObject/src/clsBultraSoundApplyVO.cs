using System;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    #region clsBultraSoundApplyVO
    /// <summary>
    /// No initializers: strings start null, m_intStatus and m_intSysFrom start at 0, and
    /// m_dtmApplyDate starts at DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsBultraSoundApplyVO : clsJALMEDOR_BaseVO
    {
        #region 公共属性
        /// <summary>
        /// 申请ID
        /// </summary>
        public string m_strApplyID;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 所属系统
        /// </summary>
        public int m_intSysFrom;

        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime m_dtmApplyDate;

        /// <summary>
        /// 卡号
        /// </summary>
        public string m_strCardNo;

        /// <summary>
        /// 病史号
        /// </summary>
        public string m_strBihNo;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strTel;

        /// <summary>
        /// 地址
        /// </summary>
        public string m_strAddress;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID;

        /// <summary>
        /// 患者ID
        /// </summary>
        public string m_strPEPATIENTID;

        /// <summary>
        /// 申请检查部位
        /// </summary>
        public string m_strDiagnosepart;
        #endregion
    }
    #endregion

    #region clsSQLAndParams
    /// <summary>
    /// Carries a SQL string together with its parameter values so both travel as one object. Both
    /// are null until set, and any array element must itself be serializable to cross
    /// serialization.
    /// </summary>
    [Serializable]
    public class clsSQLAndParams : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// SQL语句
        /// </summary>
        public string m_strSQL;

        /// <summary>
        /// 参数
        /// </summary>
        public object[] m_objArr;
    }
    #endregion
}
