using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsBultraSoundApplyVO：超声申请单对象
    /// </summary>
    [Serializable()]
    public class clsBultraSoundApplyVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strApplyID：申请单号
        /// </summary>
        public string m_strApplyID;

        /// <summary>
        /// m_strName：姓名
        /// </summary>
        public string m_strName;

        /// <summary>
        /// m_strSex：性别
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// m_strAge：年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// m_intStatus：状态
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// m_intSysFrom：申请单类型
        /// </summary>
        public int m_intSysFrom;

        /// <summary>
        /// m_dtmApplyDate：申请日期
        /// </summary>
        public DateTime m_dtmApplyDate;

        /// <summary>
        /// m_strCardNo：就诊卡号
        /// </summary>
        public string m_strCardNo;

        /// <summary>
        /// m_strBihNo：住院号
        /// </summary>
        public string m_strBihNo;

         /// <summary>
        /// m_strTel：电话
        /// </summary>
        public string m_strTel;

        /// <summary>
        /// m_strAddress：地址
        /// </summary>
        public string m_strAddress;

        /// <summary>
        /// m_strDeptID：科室
        /// </summary>
        public string m_strDeptID;

        /// <summary>
        /// m_intDoubleBlind：双盲
        /// </summary>
        public int m_intDoubleBlind = 0;

    }
}
