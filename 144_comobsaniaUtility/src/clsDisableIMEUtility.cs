/*
 * Blocks input-method switching while chosen controls have focus. Entering a registered control
 * sets a shared flag and switches the current input language to the one for the invariant culture.
 * While that flag is set, the form's InputLanguageChanging handler cancels every change. Leaving
 * the control restores the system default input language and clears the flag.
 */
using System;
using System.Windows.Forms;

namespace com.obsania.Utility
{
	public class clsDisableIMEUtility
	{
		private bool m_blnDisableIME = false;
		//是否需要禁用
		/// <summary>
		/// 构造方法，预注册Form的InputLanguageChangingEventHandler，以便禁用输入液切换
		/// </summary>
		/// <param name="p_frm">窗体</param>
		public clsDisableIMEUtility(Form p_frm)
		{
			p_frm.InputLanguageChanging += new InputLanguageChangingEventHandler(InputLanguageChanging);
		}
		/// <summary>
		/// One flag serves all controls registered through this instance, so it reflects whichever
		/// control last raised Enter or Leave.
		/// </summary>
		private void InputLanguageChanging(object sender, System.Windows.Forms.InputLanguageChangingEventArgs e)
		{
			if(m_blnDisableIME)
			{
				e.Cancel = true;
			}
		}
		/// <param name="p_ctlControl">欲指定的控件</param>
		public void m_mthAdd(Control p_ctlControl)
		{
			p_ctlControl.Enter +=new EventHandler(p_ctlControl_Enter);
			p_ctlControl.Leave +=new EventHandler(p_ctlControl_Leave);
		}
		/// <param name="p_ctlControlArr">欲禁用切换输入的控件</param>
		public void m_mthAddArrange(Control[] p_ctlControlArr)
		{
			// A null array is ignored, but a null element throws when its events are hooked.
			if(p_ctlControlArr != null)
			{
				foreach(Control tmpCtl in p_ctlControlArr)
				{
					m_mthAdd(tmpCtl);
				}
			}
		}

		private void p_ctlControl_Enter(object sender, EventArgs e)
		{
			m_blnDisableIME = true;
			InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.InvariantCulture);
		}

		private void p_ctlControl_Leave(object sender, EventArgs e)
		{
			m_blnDisableIME = false;
			InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
		}
	}
}
