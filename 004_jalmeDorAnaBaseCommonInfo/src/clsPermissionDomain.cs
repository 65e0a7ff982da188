/*
 * Decides whether an employee holds a role whose trimmed name equals a permission string, either
 * for the global current employee or for an employee looked up by ID. Both overloads scan the role
 * array, stop at the first match, and return false when the array is null or nothing matches.
 */
using jalmeDor;
using jalmeDor.Base.Global.Info;
using System;
using System.Linq;

namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsPermissionDomain
    {
        public bool m_blnCheckPermission(string p_strPermission)
        {
            bool blnResult = false;

            // Reads roles from the static global employee instead of looking them up by ID.
            jalmeDor.Base.Global.Data.clsGlobalRoleVO[] arrobjRole = clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole;

            if (arrobjRole != null)
            {
                foreach (jalmeDor.Base.Global.Data.clsGlobalRoleVO objRole in arrobjRole)
                {
                    // Exact match: only a role whose trimmed name equals p_strPermission grants it.
                    if (objRole.m_strNAME_VCHR.Trim() == p_strPermission)
                    {
                        blnResult = true;
                        break;
                    }
                }
            }

            return blnResult;
        }

        public bool m_blnCheckPermission(string p_strEmpID, string p_strPermission)
        {
            bool blnResult = false;

            // Fetches roles on each call, scoped by m_strHJALRIRIAID_CHR from the global
            // m_OblGlobalHjalriria.
            jalmeDor.Base.Global.Data.clsGlobalRoleVO[] arrobjRole = new clsGlobalValueTool().m_objGetRoleEmp(p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (arrobjRole != null)
            {
                foreach (jalmeDor.Base.Global.Data.clsGlobalRoleVO objRole in arrobjRole)
                {
                    // Only the role name is trimmed, and the comparison is case-sensitive: role
                    // "Admin  " matches "Admin", but not " Admin" or "admin".
                    if (objRole.m_strNAME_VCHR.Trim() == p_strPermission)
                    {
                        blnResult = true;
                        break;
                    }
                }
            }

            return blnResult;
        }
    }
}
