/*
 * Holds one role row as public string fields that start empty; clsGlobalEmployeeVO lists an
 * employee's roles as an array of these in m_objRole.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    /// <summary>
    /// 角色基础数据对象
    /// </summary>
    [Serializable]
    public class clsGlobalRoleVO
    {
        public string m_strROLEID_CHR = string.Empty;           //角色代码,PK,NOT NULL
        public string m_strNAME_VCHR = string.Empty;            //角色名称
        public string m_strDESC_VCHR = string.Empty;            //角色描述
        public string m_strDEPTID_CHR = string.Empty;           //所属部门

    }
}
