/*
 * Serializable description of one list-view column: header text, the field name it shows,
 * alignment and width. Unlike the other classes here, it does not derive from clsJALMEDOR_BaseVO.
 */
using System;
using System.Windows.Forms;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsListViewColumns_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsListViewColumns_VO 
	{
		public string Text="";
		public string FieldName="";
		public System.Windows.Forms.HorizontalAlignment TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
		public int Width=60;
		/// <summary>
		/// This is the only constructor and it assigns all four fields, so the initializers above
		/// (empty text, left alignment, width 60) are always overwritten.
		/// </summary>
		public clsListViewColumns_VO(string p_Text,string p_FieldName,System.Windows.Forms.HorizontalAlignment p_TextAlign,int p_width)
		{
			this.Text=p_Text;
			this.FieldName=p_FieldName;
			this.TextAlign=p_TextAlign;
			this.Width=p_width;
		}
	}
}
