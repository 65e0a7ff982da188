using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Toolbar
{
	/// <summary>
	/// 工具条与菜单的外观.
	/// </summary>
	public enum ToolbarControlStyle
	{
		Standard,
		Office2003,
		cai
	}

	/// <summary>
	/// 工具条按钮的种类: 按钮, 开关按钮(按下后保持), 分隔线, 放置一个控件(如字体下拉框).
	/// </summary>
	public enum ToolbarButtonStyle
	{
		PushButton,
		ToggleButton,
		Separator,
		Control
	}

	/// <summary>
	/// 放工具条的长条(停靠在窗体顶部): 工具条按 25 像素一行排列, 高度随行数.
	/// </summary>
	public class ToolbarControl : Control
	{
		private Toolbars fToolbars = null;
		private ToolbarControlStyle fStyle = ToolbarControlStyle.Standard;

		public ToolbarControl()
		{
			fToolbars = new Toolbars(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.Dock = DockStyle.Top;
			this.Height = 25;
		}

		public Toolbars Toolbars
		{
			get { return fToolbars; }
		}

		public ToolbarControlStyle Style
		{
			get { return fStyle; }
			set
			{
				fStyle = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// 按最下面一个工具条重设高度.
		/// </summary>
		public void ReSetSize()
		{
			int bottom = 0;
			for (int i = 0; i < fToolbars.Count; i++)
			{
				StandardToolbar tb = fToolbars[i];
				bottom = Math.Max(bottom, tb.Top + 25);
			}
			this.Height = Math.Max(25, bottom);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// 主菜单等宽工具条随宽度变化.
			for (int i = 0; i < fToolbars.Count; i++)
			{
				StandardToolbar tb = fToolbars[i];
				if (tb is Menus.MainMenu) tb.Width = this.Width - 3;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color c1, c2;
			if (fStyle == ToolbarControlStyle.Standard)
			{
				c1 = Color.FromArgb(243, 243, 247); c2 = Color.Gainsboro;
			}
			else if (fStyle == ToolbarControlStyle.Office2003)
			{
				c1 = Color.FromArgb(243, 243, 247); c2 = Color.FromArgb(215, 215, 229);
			}
			else
			{
				c1 = Color.FromArgb(246, 249, 248); c2 = Color.FromArgb(236, 239, 244);
			}
			if (Width > 0 && Height > 0)
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), c1, c2, LinearGradientMode.BackwardDiagonal))
				{
					e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
				}
			}
		}
	}
}
