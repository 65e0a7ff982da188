using System;

namespace jalmeDor.Emr.ValueObject
{

    /// <summary>
    /// The integers default to 0 and the IDs to empty strings.
    /// </summary>
    [Serializable]
    public class clsEmrCaseMessDept_VO
    {
        /// <summary>
        /// 操作时间
        /// </summary>
        public int m_intCurTime;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 提示间隔id
        /// </summary>
        public string m_strId = string.Empty;
        /// <summary>
        /// 科室id
        /// </summary>
        public string m_strDeptId = string.Empty;
    }

    [Serializable]
    public class clsEmrMessageCuetype_VO
    {
        /// <summary>
        /// 现行时间数
        /// </summary>
        public int m_intCurTime;
        /// <summary>
        /// 起始提示时间
        /// </summary>
        public int m_intCueTimeStartType;
        /// <summary>
        /// 排序
        /// </summary>
        public int m_intIndex;
        /// <summary>
        /// 是否激活
        /// </summary>
        public int m_intCueState;
        /// <summary>
        /// 提示类别
        /// </summary>
        public int m_intCueTypeNo;

        /// <summary>
        /// Neither undocumented integer has an initializer, so both start at 0.
        /// </summary>
        public int m_intMinNeedRecordCount;

        public int m_intCueParamsType;

        ///<summary>
        /// 提示类型Id
        ///</summary>
        public string m_strCueTypeId = string.Empty;
        ///<summary>
        /// 提示前缀信息
        ///</summary>
        public string m_strCueAfterMessage = string.Empty;
        ///<summary>
        /// 提示后缀信息
        ///</summary>
        public string m_strCueBeforeMessage = string.Empty;
        ///<summary>
        /// 判断病人需要记录的病程个数
        /// </summary>
        public string m_strCueCountSql = string.Empty;
        ///<summary>
        /// 提示描述（只针对于新增提示）
        ///</summary>
        public string m_strCueDesc = string.Empty;

        /// <summary>
        /// Gives list and combo controls the description to show. Without this override,
        /// object.ToString would show the full type name.
        /// </summary>
        public override string ToString()
        {
            // Only null becomes "". An empty description is returned unchanged.
            if (m_strCueDesc != null)
            {
                return m_strCueDesc;
            }
            return "";
        }

    }
}
