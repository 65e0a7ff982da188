/*
 * A list filled in its constructor with sixteen clsTextRel entries, each pairing a relation code
 * from -1 to 14 with its display text. Code -1 means none, 0 to 7 are tests of x against a and b,
 * and 8 to 14 are rules between a condition block and a constrained block.
 */
using System.Collections.Generic;

namespace Emr.EditorSet.Gui
{
    public class ListTextBlockCompmth : List<clsTextRel>
    {
        public ListTextBlockCompmth()
        {
            // Entries are added in code order, so a code's index is m_intRel + 1; index 3, for
            // example, holds code 2, a<=x<=b.
            this.Add(new clsTextRel() { m_intRel = -1, m_RelName = "无" });
            this.Add(new clsTextRel() { m_intRel = 0, m_RelName = "a<x<b" });
            this.Add(new clsTextRel() { m_intRel = 1, m_RelName = "a<=x<b" });
            this.Add(new clsTextRel() { m_intRel = 2, m_RelName = "a<=x<=b" });
            this.Add(new clsTextRel() { m_intRel = 3, m_RelName = "a<x<=b" });
            this.Add(new clsTextRel() { m_intRel = 4, m_RelName = "x<=a或者x>=b" });
            this.Add(new clsTextRel() { m_intRel = 5, m_RelName = "x=<a或者x>b" });
            this.Add(new clsTextRel() { m_intRel = 6, m_RelName = "x<a或者x>=b" });
            this.Add(new clsTextRel() { m_intRel = 7, m_RelName = "x=a" });
            this.Add(new clsTextRel() { m_intRel = 8, m_RelName = "被约束语句块大于条件语句块" });
            this.Add(new clsTextRel() { m_intRel = 9, m_RelName = "被约束语句块小于条件语句块" });
            this.Add(new clsTextRel() { m_intRel = 10, m_RelName = "被约束语句块等于条件语句块" });
            this.Add(new clsTextRel() { m_intRel = 11, m_RelName = "条件语句块有值时，置灰被约束语句块" });
            this.Add(new clsTextRel() { m_intRel = 12, m_RelName = "条件语句块有值时，跳转至被约束语句块" });
            this.Add(new clsTextRel() { m_intRel = 13, m_RelName = "诊断/手术选择时，被约束方获取诊断/手术编码" });
            this.Add(new clsTextRel() { m_intRel = 14, m_RelName = "手术选择时，被约束方获取手术级别" });
        }
    }
}
