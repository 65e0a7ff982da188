/*
 * Holds a toolbox entry's name, image index, caller-defined tag and parent item as plain settable
 * properties with no validation.
 */
using System.ComponentModel;
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
	public class ToolBoxItem
	{
		private string _name = "";
		/// <summary>
		/// Starts at -1, below any valid list index, until a caller assigns one.
		/// </summary>
		private int _imageIndex = -1;
		private ToolBoxItem _parent = null;
		private object tag;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public int ImageIndex
		{
			get
			{
				return _imageIndex;
			}
			set
			{
				_imageIndex = value;
			}
		}

		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid, so Parent can be set only in code.
		/// </summary>
		[Browsable(false)]
		public ToolBoxItem Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}
	}
}
