/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中角色数据传送时所用的类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 角色 VO
    /// </summary>
    [Serializable]
    public class clsRole_VO
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        public string m_strRoleId { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string m_strRoleName { get; set; }
        /// <summary>
        /// 角色描述
        /// </summary>
        public string m_strRoleDesc { get; set; }
        /// <summary>
        /// 角色所属科室名称
        /// </summary>
        public string m_strRoleDeptNmae { get; set; }

      
    }
}
