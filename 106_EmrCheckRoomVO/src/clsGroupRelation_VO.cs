/*
 * Links one employee to one group, carrying the relation ID and both sides' IDs and names in a
 * serializable record.
 */
using System;

namespace Emr.CheckRoom.VO
{
    /// <summary>
    /// 医师组关系VO
    /// </summary>
    [Serializable]
    public class clsGroupRelation_VO
    {
        public string m_strRelID;
        public string m_strGroupID;
        public string m_strEmpID;
        public string m_strEmpNO;
        public string m_strEmpName;
        public string m_strGroupName;
    }
}
