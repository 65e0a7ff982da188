using System;
using System.Drawing;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Toolbar
{
	/// <summary>
	/// 工具条上的按钮: 图标按钮, 开关按钮(Pushed 为按下), 分隔线, 或放置一个控件.
	/// </summary>
	public class ToolbarButton : Control
	{
		private ToolbarButtonStyle fStyle = ToolbarButtonStyle.PushButton;
		private ImageList fImageList = null;
		private int fImageIndex = -1;
		private bool fPushed = false;
		private bool fMouseEnter = false;
		private bool fMouseDown = false;
		private Control fControl = null;
		private Toolbar fToolbar = null;

		public ToolbarButton(ToolbarButtonStyle style, string text)
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			fStyle = style;
			this.Text = text == null ? "" : text;
			this.Height = 24;
			this.Width = style == ToolbarButtonStyle.Separator ? 6 : 23;
		}

		public ToolbarButton(ToolbarButtonStyle style, string text, ImageList imageList, int imageIndex, EventHandler clickHandler)
			: this(style, text)
		{
			fImageList = imageList;
			fImageIndex = imageIndex;
			if (clickHandler != null) this.Click += clickHandler;
		}

		/// <summary>
		/// 放置控件的按钮: 控件放在按钮上, 按钮宽度随控件.
		/// </summary>
		public ToolbarButton(ToolbarButtonStyle style, string text, Control control)
			: this(style, text)
		{
			fControl = control;
			if (control != null)
			{
				control.Parent = this;
				control.Left = 2;
				control.Top = Math.Max(0, (24 - control.Height) / 2);
				this.Width = control.Width + 4;
			}
		}

		public ToolbarButtonStyle Style
		{
			get { return fStyle; }
		}

		/// <summary>
		/// 提示文字(即按钮文字).
		/// </summary>
		public string ToolTipText
		{
			get { return this.Text; }
		}

		/// <summary>
		/// 放置的控件(Control 样式的按钮).
		/// </summary>
		public Control Control
		{
			get { return fControl; }
		}

		/// <summary>
		/// 所在的工具条, 由 Buttons.Add 设置.
		/// </summary>
		public Toolbar Toolbar
		{
			get { return fToolbar; }
			set
			{
				fToolbar = value;
				this.Parent = value;
			}
		}

		/// <summary>
		/// 开关按钮是否按下.
		/// </summary>
		public bool Pushed
		{
			get { return fPushed; }
			set
			{
				if (fPushed != value)
				{
					fPushed = value;
					Invalidate();
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (fControl != null) fControl.Enabled = this.Enabled;
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			fMouseEnter = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			fMouseEnter = false;
			fMouseDown = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			fMouseDown = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			fMouseDown = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnClick(EventArgs e)
		{
			if (!this.Enabled || fStyle == ToolbarButtonStyle.Separator || fStyle == ToolbarButtonStyle.Control) return;
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (fStyle == ToolbarButtonStyle.Separator)
			{
				e.Graphics.DrawLine(Pens.Gray, Width / 2, 3, Width / 2, Height - 4);
				e.Graphics.DrawLine(Pens.White, Width / 2 + 1, 3, Width / 2 + 1, Height - 4);
				return;
			}
			if (fStyle == ToolbarButtonStyle.Control) return;
			Rectangle rect = new Rectangle(0, 1, Width - 1, Height - 3);
			if (this.Enabled && (fPushed || fMouseDown))
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 208, 145)), rect);
				e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
			}
			else if (this.Enabled && fMouseEnter)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 244, 204)), rect);
				e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
			}
			if (fImageList != null && fImageIndex >= 0 && fImageIndex < fImageList.Images.Count)
			{
				Image image = fImageList.Images[fImageIndex];
				int x = (Width - image.Width) / 2;
				int y = (Height - image.Height) / 2;
				if (this.Enabled)
					e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
				else
					ControlPaint.DrawImageDisabled(e.Graphics, image, x, y, this.BackColor);
			}
			else if (this.Text != "")
			{
				// 没有图标时显示文字的第一个字.
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(this.Text.Substring(0, 1), this.Font, this.Enabled ? Brushes.Black : Brushes.Gray, new RectangleF(0, 0, Width, Height), sf);
			}
		}
	}
}
