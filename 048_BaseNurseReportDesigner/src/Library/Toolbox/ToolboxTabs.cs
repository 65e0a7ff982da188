using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Toolbox
{
	/// <summary>
	/// 工具箱的一个分组: 分组的标题按钮(单击选中该组), 以及组内的项.
	/// </summary>
	public class ToolboxTab : Control
	{
		private Toolbox fToolbox = null;
		private ArrayList fItems = new ArrayList();
		private int fSelectIndex = -1;

		public ToolboxTab(Toolbox toolbox, string caption)
		{
			fToolbox = toolbox;
			this.Text = caption == null ? "" : caption;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.Parent = toolbox;
		}

		/// <summary>
		/// 组内的项(ToolboxItem).
		/// </summary>
		public ArrayList Items
		{
			get { return fItems; }
		}

		public void AddItem(ToolboxItem item)
		{
			fItems.Add(item);
			if (fToolbox != null) fToolbox.Invalidate(true);
		}

		/// <summary>
		/// 选中的项, -1 为没有选中; 超出范围的值不改变选择.
		/// </summary>
		public int SelectIndex
		{
			get { return fSelectIndex; }
			set
			{
				if (value < -1 || value >= fItems.Count || value == fSelectIndex) return;
				fSelectIndex = value;
				if (fToolbox != null) fToolbox.ItemControl.OnTabSelectChanged();
			}
		}

		public ToolboxItem SelectItem
		{
			get { return fSelectIndex >= 0 && fSelectIndex < fItems.Count ? (ToolboxItem)fItems[fSelectIndex] : null; }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (fToolbox != null)
			{
				int index = fToolbox.Tabs.IndexOf(this);
				if (index >= 0) fToolbox.SelectIndex = index;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 239, 244)), rect);
			e.Graphics.DrawRectangle(Pens.DarkGray, rect);
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, new RectangleF(4, 0, Width - 4, Height), sf);
		}
	}

	/// <summary>
	/// 工具箱的分组集合.
	/// </summary>
	public class ToolboxTabs
	{
		private Toolbox fToolbox = null;
		private ArrayList fList = new ArrayList();

		public ToolboxTabs(Toolbox toolbox)
		{
			fToolbox = toolbox;
		}

		public int Count
		{
			get { return fList.Count; }
		}

		public ToolboxTab this[int index]
		{
			get { return (ToolboxTab)fList[index]; }
		}

		public ToolboxTab this[string caption]
		{
			get
			{
				foreach (ToolboxTab tab in fList)
				{
					if (tab.Text == caption) return tab;
				}
				return null;
			}
		}

		public int IndexOf(ToolboxTab tab)
		{
			return fList.IndexOf(tab);
		}

		/// <summary>
		/// 加入一个分组; 第一个分组加入后成为选中的分组.
		/// </summary>
		public ToolboxTab Add(string caption)
		{
			ToolboxTab tab = new ToolboxTab(fToolbox, caption);
			fList.Add(tab);
			if (fList.Count == 1) fToolbox.SelectIndex = 0;
			fToolbox.Invalidate();
			return tab;
		}
	}
}
