/*
 * Holds a department's ID and name, set once by the constructor and exposed read-only through two
 * properties.
 */
namespace jalmeDor.Ipd.Nurse.Gui
{
    public class clsMedDept_VO
    {
        private string m_strDeptID = "";
        private string m_strDeptName = "";
        /// <summary>
        /// Passed values are stored as given, so a null argument replaces the empty-string default.
        /// </summary>
        public clsMedDept_VO(string p_strDeptID, string p_strDeptName)
        {
            m_strDeptID = p_strDeptID;
            m_strDeptName = p_strDeptName;
        }
        public string M_DEPTID
        {
            get
            {
                return m_strDeptID;
            }
        }
        public string M_DEPTNAME
        {
            get
            {
                return m_strDeptName;
            }
        }
    }
}
