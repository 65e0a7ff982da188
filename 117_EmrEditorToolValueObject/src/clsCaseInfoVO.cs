/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于表示病历信息VO对象
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 此类为病历信息类vo
    /// </summary>
    [Serializable]
    public class clsCaseInfoVO
    {
        /// <summary>
        /// 此病历所属病人登记ID
        /// </summary>
        public string m_strRegsterID;
        /// <summary>
        /// 此病历的创建日期
        /// </summary>
        public DateTime m_strCreatDate;
        /// <summary>
        /// 此病历的记录日期
        /// </summary>
        public DateTime m_dtmRecordDate;
        /// <summary>
        /// 此病历最后修改者ID
        /// </summary>
        public string m_strMODIFIEDID;
        /// <summary>
        /// 此病历下的段落集合
        /// </summary>
        public clsParagraphVO[] m_objArrParagraph;
        /// <summary>
        /// 此病历下的block框集合
        /// </summary>
        public clsBlockVO[] p_objBlockVoArr;
        /// <summary>
        /// 此病历ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 此病历名称
        /// </summary>
        public string m_strCaseName;
        /// <summary>
        /// 此病历的XAML码
        /// </summary>
        public string m_strCaseXaml;
        /// <summary>
        /// 此病历的时限设置ID
        /// </summary>
        public string m_strTimeLimitID;
        /// <summary>
        /// 此病历的类型码
        /// </summary>
        public string m_strCaseType;
        /// <summary>
        /// 记录状态属性标识:1-有效；10-无效；
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 此病历的完成日期
        /// </summary>
        public DateTime m_dtmFinishDate;//  datetime  输入完成病历的日期时间  
        /// <summary>
        /// 病历开始者ID
        /// </summary>
        public string m_strCreatDoctorID;
        /// <summary>
        /// 此病历所属医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 病历流水ID
        /// </summary>
        public string m_strCaseSeqID;
        /// <summary>
        /// 病历所属科室ID
        /// </summary>
        public string m_strAffiliatedDeptID;
    }
}
