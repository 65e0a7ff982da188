/*
 * Holds the session details of the logged-in employee as public fields that callers set after
 * login: employee, department, ward, group and usable area ids. Clone builds a new instance from a
 * subset of these fields and leaves the rest at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace jalmeDor.Base.Global.Data
{
    /// <summary>
    /// <reference>clsLoginfileData.cs</reference>
    /// 
    /// 全局变量，存储医院id，操作员id，用户组id，机器名
    /// </summary>
    [Serializable]
    public class clsLoginInfo
    {
        public List<string> m_ilUsableAreaID = new List<string>();
        public IEnumerable<string> m_EmpRoles;
        public string m_strEmpID = string.Empty;                    //登录员工编码
        public string m_strEmpName = string.Empty;                  //登录员工姓名
        public string m_strEmpNo = string.Empty;                    //登录员工号
        public string m_strDepartmentID = string.Empty;             //登录程序时所选科室ID
        public string m_strdepartmentName = string.Empty;               //登录科室名称
        public string m_strInpatientAreaID = string.Empty;          //登录登录科室中的病区ID
        public string m_strInpatientAreaName = string.Empty;          //登录登录科室中的病区的名字
        public string m_strDefaultNursingUnitID = string.Empty; //默认病区ID
        public string m_strDefaultNursingUnitName = string.Empty; //默认病区名字
        public string m_strGroupID = string.Empty;                  //用户组id
        public string m_strExtendID = string.Empty;                 //扩展id
        public string m_strInpatientExtendID = string.Empty;        //病区扩展id
        public string m_strTechnicalRank = string.Empty; //技术职称
        public string m_strHjalririaId = string.Empty;
        public DataTable dtLoginfile;
        public bool blAdministrator;
        /// <summary>
        /// Copies the employee, group, extend, rank, m_strHjalririaId, administrator and
        /// usable-area fields. Department, ward, nursing unit, inpatient extend id and m_EmpRoles
        /// stay empty or null in the copy. The list and the DataTable are passed by reference, so
        /// adding an area id through the copy also changes the original.
        /// </summary>
        public clsLoginInfo Clone()
        {
            return new clsLoginInfo
            {
                m_ilUsableAreaID = m_ilUsableAreaID,
                m_strEmpID = m_strEmpID,
                m_strEmpName = m_strEmpName,
                m_strEmpNo = m_strEmpNo,
                m_strGroupID = m_strGroupID,
                m_strExtendID = m_strExtendID,
                m_strTechnicalRank = m_strTechnicalRank,
                m_strHjalririaId = m_strHjalririaId,
                dtLoginfile = dtLoginfile,
                blAdministrator = blAdministrator
            };
        }
    }

}
