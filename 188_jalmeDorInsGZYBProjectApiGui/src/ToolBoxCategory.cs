/*
 * Models a toolbox group: an item that also holds child items, an open flag and an image, and it
 * starts with an empty child collection.
 */
using System.Drawing;
using System.ComponentModel;
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
	public class ToolBoxCategory : ToolBoxItem
	{
		private ToolBoxItemCollection _items = null;
		private bool _isOpen = false;
		private Image _image = null;

		public ToolBoxCategory()
		{
			_items = new ToolBoxItemCollection();
		}

		/// <summary>
		/// Content visibility makes the designer serialize the items inside the collection rather
		/// than assigning a new collection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ToolBoxItemCollection Items
		{
			get
			{
				return _items;
			}
			set
			{
				_items = value;
			}
		}

		public bool IsOpen
		{
			get
			{
				return _isOpen;
			}
			set
			{
				_isOpen = value;
			}
		}

		public Image Image
		{
			get
			{
				return _image;
			}
			set
			{
				_image = value;
			}
		}
	}
}
