using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 员工实体类
    /// </summary>
    [Serializable()]
    public class clsEmployee
    {
        /// <summary>
        /// Fields keep their declared defaults: every string is "" and the admin flag is false, so
        /// callers can fill them one by one without null checks.
        /// </summary>
        public clsEmployee()
        {

        }
        /// <summary>
        /// 员工
        /// </summary>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="strEmpName">员工名称</param>
        /// <param name="strEmpNo">员工编号</param>
        /// <param name="strGroupID">所在科室ID</param>
        /// <param name="strTechnicalRank">技术职务</param>
        /// <param name="blAdministraotr">是否管理员</param>
        public clsEmployee(string strEmpID, string strEmpName, string strEmpNo, string strGroupID, string strTechnicalRank, bool blAdministraotr)
        {
            m_strEmpID = strEmpID;
            m_strEmpName = strEmpName;
            m_strEmpNo = strEmpNo;
            m_strGroupID = strGroupID;
            m_strTechnicalRank = strTechnicalRank;
            // The admin flag is stored exactly as passed. It is not derived from the technical
            // rank or the group ID.
            bl_Administrator = blAdministraotr;
        }

        /// <summary>
        /// 是否管理员
        /// </summary>
        public bool IsAdministrator
        {
            // This property and the public field bl_Administrator are one value, so writing either
            // one changes both.
            get { return bl_Administrator; }
            set { bl_Administrator = value; }
        }

        /// <summary>
        /// 员工是否有管理员权限
        /// </summary>
        public bool HaveAdminPower
        {
            get
            {
                // HaveAdminPower has no setter and depends only on IsAdministrator. To grant or
                // revoke the power, change IsAdministrator.
                if (IsAdministrator)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 员工ID
        /// </summary>
        public string m_strEmpID = "";

        /// <summary>
        /// 员工名称
        /// </summary>
        public string m_strEmpName = "";

        /// <summary>
        /// 员工编号
        /// </summary>
        public string m_strEmpNo = "";

        /// <summary>
        /// 所在科室ID
        /// </summary>
        public string m_strGroupID = "";

        /// <summary>
        /// 技术职务
        /// </summary>
        public string m_strTechnicalRank = "";

        /// <summary>
        /// 是否管理员
        /// </summary>
        public bool bl_Administrator;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strInDeptName = string.Empty;
        /// <summary>
        /// 科室拼音
        /// </summary>
        public string m_strInDeptPyCode = string.Empty;
        /// <summary>
        /// 外科室名称
        /// </summary>
        public string m_strOutDeptName = string.Empty;
        /// <summary>
        /// 外科室拼音
        /// </summary>
        public string m_strOutDeptPyCode = string.Empty;
        /// <summary>
        /// 员工拼音
        /// </summary>
        public string m_strEmpPyCode = string.Empty;
        /// <summary>
        /// 测试使用Employee
        /// </summary>
        public static clsEmployee TestEmployee
        {
            get
            {
                // Every read builds a new instance, so changes made to one TestEmployee are not
                // seen on the next read. Group ID and rank are empty, and the employee is not an
                // administrator.
                return new clsEmployee("0001", "测试", "0001", "", "", false);
            }
        }


    }
}
