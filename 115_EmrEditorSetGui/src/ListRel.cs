/*
 * Fixed list of the two case relations, pairing each stored number with its display name.
 */
using System.Collections.Generic;

namespace Emr.EditorSet.Gui
{
    public class ListRel : List<claCaseRel> 
    {
        public ListRel()
        {
            this.Add(new claCaseRel(){m_intRel = 0,m_RelName = "先B后A"});
            this.Add(new claCaseRel() { m_intRel = 1, m_RelName = "互相依存" });
        }
    }

}
