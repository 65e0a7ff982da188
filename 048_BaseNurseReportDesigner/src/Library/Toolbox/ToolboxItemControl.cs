using System;
using System.Drawing;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Toolbox
{
	/// <summary>
	/// 显示工具箱当前分组的项: 每项一行(图标与文字), 单击选中; TopIndex 为第一行显示的项.
	/// </summary>
	public class ToolboxItemControl : Control
	{
		private Toolbox fToolbox = null;
		private ToolboxTab fTab = null;
		private int fTopIndex = 0;
		private const int c_intItemHeight = 22;

		public event EventHandler SelectIndexChanged;

		public ToolboxItemControl(Toolbox toolbox)
		{
			fToolbox = toolbox;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.Parent = toolbox;
		}

		/// <summary>
		/// 显示的分组.
		/// </summary>
		public ToolboxTab Tab
		{
			get { return fTab; }
			set
			{
				fTab = value;
				fTopIndex = 0;
				UpdateButtons();
				Invalidate();
			}
		}

		private int VisibleRows
		{
			get { return Math.Max(1, Height / c_intItemHeight); }
		}

		/// <summary>
		/// 第一行显示的项, 限制在 0 到 最后一屏 之间.
		/// </summary>
		public int TopIndex
		{
			get { return fTopIndex; }
			set
			{
				int count = fTab == null ? 0 : fTab.Items.Count;
				int max = Math.Max(0, count - VisibleRows);
				if (value > max) value = max;
				if (value < 0) value = 0;
				fTopIndex = value;
				UpdateButtons();
				Invalidate();
			}
		}

		private void UpdateButtons()
		{
			int count = fTab == null ? 0 : fTab.Items.Count;
			if (fToolbox.UpButton != null) fToolbox.UpButton.Enabled = fTopIndex > 0;
			if (fToolbox.DownButton != null) fToolbox.DownButton.Enabled = fTopIndex + VisibleRows < count;
		}

		internal void OnTabSelectChanged()
		{
			if (fTab != null && fTab.SelectIndex >= 0)
			{
				if (fTab.SelectIndex < fTopIndex) fTopIndex = fTab.SelectIndex;
				if (fTab.SelectIndex >= fTopIndex + VisibleRows) fTopIndex = fTab.SelectIndex - VisibleRows + 1;
			}
			Invalidate();
			if (SelectIndexChanged != null) SelectIndexChanged(this, EventArgs.Empty);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateButtons();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (fTab == null) return;
			int index = fTopIndex + e.Y / c_intItemHeight;
			if (index >= 0 && index < fTab.Items.Count) fTab.SelectIndex = index;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.FromArgb(246, 249, 248));
			if (fTab == null) return;
			for (int i = fTopIndex; i < fTab.Items.Count; i++)
			{
				int y = (i - fTopIndex) * c_intItemHeight;
				if (y > Height) break;
				ToolboxItem item = (ToolboxItem)fTab.Items[i];
				Rectangle rect = new Rectangle(1, y + 1, Width - 3, c_intItemHeight - 2);
				if (i == fTab.SelectIndex)
				{
					e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 208, 145)), rect);
					e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
				}
				int x = 4;
				if (item.Image != null)
				{
					e.Graphics.DrawImage(item.Image, x, y + (c_intItemHeight - 16) / 2, 16, 16);
					x += 20;
				}
				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(item.Text, this.Font, Brushes.Black, new RectangleF(x, y, Width - x, c_intItemHeight), sf);
			}
		}
	}
}
