/*
 * Holds one user group row as public fields, with strings starting empty and the indent sort order
 * at zero; clsGlobalEmployeeVO keeps an array of these in m_objGroup.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    /// <summary>
    /// <reference>clsGoupData.cs</reference>
    /// 
    /// 用户组基础数据对象
    /// </summary>
    [Serializable]
    public class clsGlobalGroupVO
    {
        public string m_strGROUPID_CHR = string.Empty;     //用户组id号,PK,NOT NULL
        public string m_strGROUPNAME_VCHR = string.Empty;  //用户组名
        public string m_strUSERCODE_CHR = string.Empty;    //用户类型
        public int m_intSORT_INT = 0;                     //用户组缩进排序
        public string m_strMEMO_VCHR = string.Empty;       //备注
    }
}
