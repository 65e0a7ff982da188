/*
 * Describes one group by ID, name, remark and integer level, with no logic.
 */
using System;

namespace Emr.CheckRoom.VO
{
    /// <summary>
    /// 医师级别VO
    /// </summary>
    [Serializable]
    public class clsGroup_VO
    {
        public string m_strGroupID;
        public string m_strName;
        public string m_strRemark;
        /// <summary>
        /// Defaults to 0 when unset.
        /// </summary>
        public int m_intLevel;
    }
}
