/*
 * Declares the members that custom-form controls implement for printing and for XML configuration.
 * The three Draw overloads take the print page event and a ref bool that the implementation can
 * write back. The third overload also takes a starting top and the Control, and it returns a top
 * through an out float. MakeSpecialControlXml writes extra markup with an XmlTextWriter, and
 * ConfigMe reads settings from an XmlTextReader.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.CustomForm.Gui
{
	public interface infPublicFuntion
	{
		void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName);
		void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage);
		void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl);
		/// <summary>
		/// 文本框中的文字
		/// </summary>
		string DataValue
		{
			get;
			set;
		}
		bool 有效
		{
			get;
			set;
		}
		int DefaultTop
		{
			get;
			set;
		}
		int DefaultHeight
		{
			get;
			set;
		}

		/// <summary>
		/// 在自定义菜单基础上,加入特殊的XML标记
		/// </summary>
		/// <param name="p_objWriter"></param>
		void MakeSpecialControlXml(XmlTextWriter p_objWriter);
		/// <summary>
		/// 在配置显示类的时候，会得到额外的设置，在那里
		/// </summary>
		/// <param name="p_objReader"></param>
		void ConfigMe(XmlTextReader p_objReader);
		/// <summary>
		/// 得到自定义菜单的控件的名称
		/// </summary>
		/// <returns></returns>
		string GetName();
	}
}
