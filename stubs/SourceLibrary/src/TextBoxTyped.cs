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

		/// <summary>
		/// 离开时校验输入
		/// </summary>
		public bool EnableAutoValidation { get; set; }

		/// <summary>
		/// 回车时校验输入
		/// </summary>
		public bool EnableEnterKeyValidate { get; set; }

		/// <summary>
		/// Esc 撤销输入
		/// </summary>
		public bool EnableEscapeKeyUndo { get; set; }

		/// <summary>
		/// 输入无效时恢复上一个有效值
		/// </summary>
		public bool EnableLastValidValue { get; set; }

		/// <summary>
		/// 输入无效时 ErrorProvider 显示的文字
		/// </summary>
		public string ErrorProviderMessage { get; set; }

		/// <summary>
		/// 校验后按格式重写文字
		/// </summary>
		public bool ForceFormatText { get; set; }
	}
}
