/*
 * Department node for building a tree through iTreeStruct. The tree properties either read the
 * stored codes or return constants, and ToString gives the trimmed department name.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsDept : iTreeStruct
    {
        public string m_strDeptID = "";
        public string m_strDeptName = "";
        public string m_strParentID = "";
        public string ID
        {
            get { return m_strDeptID; }
        }

        public string ParentID
        {
            get { return m_strParentID; }
        }

        public int OrderNo
        {
            get { return 0; }
        }

        public bool IsRoot
        {
            // The parent ID is trimmed first, so " 0 " counts as root, while "" or "00" does not.
            // A null parent ID throws here.
            get { return m_strParentID.Trim() == "0"; }
        }

        public bool isForm
        {
            get { return true; }
        }

        public string Dll
        {
            get { return ""; }
        }

        public bool isVisible
        {
            get { return true; }
        }

        public override string ToString()
        {
            return m_strDeptName.Trim();
        }
    }
}
