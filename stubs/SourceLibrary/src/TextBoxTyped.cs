// Stand-in for SourceLibrary.Windows.Forms.TextBoxTyped (SourceLibrary.dll, not served): a TextBox
// that shows its validation error through an ErrorProvider. Only the members the code calls.
using System.Windows.Forms;

namespace SourceLibrary.Windows.Forms
{
	public class TextBoxTyped : TextBox
	{
		private ErrorProvider m_objErrorProvider;

		/// <summary>
		/// 显示输入错误的ErrorProvider
		/// </summary>
		public ErrorProvider ErrorProvider
		{
			get { return m_objErrorProvider; }
			set { m_objErrorProvider = value; }
		}
	}
}
