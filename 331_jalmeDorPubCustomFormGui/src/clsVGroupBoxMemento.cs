/*
 * Records a ctlVGroupBox's 是否虚线 value at construction. On restore, it runs the base restore, then
 * writes that value back only when the current one differs.
 */
using System.Windows.Forms;

namespace jalmeDor.Pub.CustomForm.Gui
{
	public class clsVGroupBoxMemento : clsControlMemento
	{
        ctlVGroupBox.enmBool m_enmIsDashed;
        public clsVGroupBoxMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            m_enmIsDashed = (p_ctlSender as ctlVGroupBox).是否虚线;
        }

        public override void i_mthRestore()
        {
            base.i_mthRestore();
            if (!((m_ctlSender as ctlVGroupBox).是否虚线 == m_enmIsDashed))
                (m_ctlSender as ctlVGroupBox).是否虚线 = m_enmIsDashed;
        }
    }
}
