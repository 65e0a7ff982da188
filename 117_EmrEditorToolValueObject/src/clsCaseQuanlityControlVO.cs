/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中住院业务质量控值对象
 ******************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 住院业务质量控值对象
    /// </summary>
    [Serializable]
    public class clsCaseQuanlityControlVO
    {
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 病历名称
        /// </summary>
        public string m_strCaseName;
        /// <summary>
        /// 科室id
        /// </summary>
        public string m_strDeptId;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 病历创建日期
        /// </summary>
        public string m_strCaseCreateDate;
        /// <summary>
        /// 病历创建者
        /// </summary>
        public string m_strCaseCreatorName;
        /// <summary>
        /// 病历创建医生Id
        /// </summary>
        public string m_strCaseCreatorId;
        /// <summary>
        /// 缺失病历名称
        /// </summary>
        public string m_strLackCaseNames;
        /// <summary>
        /// 不能及时录入病历
        /// </summary>
        public string m_strTimeLimitFinishedStatus;
        /// <summary>
        /// 缺少医嘱类型
        /// </summary>
        public string m_strLackOrderNames;
    }
}
