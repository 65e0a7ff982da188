/*
 * Declares three members: a restore action, a Control getter and a bool query.
 */
using System.Windows.Forms;

namespace jalmeDor.Pub.CustomForm.Gui
{
	public interface infMemento
	{
		void i_mthRestore();
		Control i_ctlGetControl();
		bool i_blnAddRemove();
	}
}
