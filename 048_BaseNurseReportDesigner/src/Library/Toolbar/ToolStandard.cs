/*
 * Toolbars sit in rows 25 pixels apart (24 high plus a 1-pixel gap) inside a ToolbarControl and
 * are dragged by their left grip. StandardToolbar moves a toolbar sideways within its row. When
 * the pointer leaves the row by more than 8 pixels, it moves the toolbar up or down a row, opening
 * a new row or shifting others when the target is occupied. Toolbar lays out its buttons and
 * paints its body, and Buttons holds the buttons, sets their tooltips and raises the events that
 * make Toolbar lay itself out again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Toolbar
{
	public abstract class StandardToolbar : ContainerControl
	{
		private ToolbarControl fToolbarControl = null;
		public ToolbarControl ToolbarControl
		{
			get
			{
				return fToolbarControl;
			}
			set
			{
				fToolbarControl = value;
			}
		}
		/// <summary>
		/// Recomputes the toolbar's own size; this base version does nothing.
		/// </summary>
		internal virtual void SetSize()
		{

		}
		private bool isDrag = false;
		private int lx;
		private int ly;
		/// <summary>
		/// The new left edge keeps the pointer's offset from the grab point. Any overlap with
		/// another toolbar on the same Top returns before anything moves, including the row changes
		/// below.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (isDrag)
			{
				int nx = this.Left + e.X - lx;
				for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
				{
					StandardToolbar tb = this.ToolbarControl.Toolbars[i];
					if (tb.Top == this.Top && !this.Equals(tb))
					{
						if (!(this.Left + this.Width <= tb.Left
							|| nx >= tb.Left + tb.Width)
							|| this.Left < tb.Left && nx + this.Width > tb.Left)
						{
							return;
						}
					}
				}
				// Keeps the toolbar inside the container: with a 300-pixel container and a
				// 100-pixel toolbar, nx = 250 becomes 199.
				if (nx < 2)
					nx = 2;
				if (nx + this.Width > this.ToolbarControl.Width)
					nx = this.ToolbarControl.Width - this.Width - 1;
				this.Left = nx;
				// e.Y is relative to this toolbar, so these fire when the pointer is more than 8
				// pixels above the top or below the 25-pixel row.
				if (e.Y < -8)
				{
					UpToolbarRow();
				}
				if (e.Y > 24 + 1 + 8)
				{
					DownToolbarRow();
				}

			}

		}

		/// <summary>
		/// If the landing spot one row up is occupied, the toolbar still takes that row and every
		/// other toolbar at or below it moves down, which gives it a new row of its own. In the top
		/// row it acts only when another toolbar shares the row, and then pushes all the others
		/// down.
		/// </summary>
		private void UpToolbarRow()
		{
			int y = this.Top - 24 - 1;
			if (y >= 0)
			{
				if (RowClash(this.Left, y, this.Width))
				{
					this.Top = y;
					for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
					{
						StandardToolbar tb = this.ToolbarControl.Toolbars[i];
						if (tb.Top >= y && !this.Equals(tb))
						{
							tb.Top += 24 + 1;
						}
					}
				}
				else
				{
					this.Top = y;
				}
				this.ToolbarControl.ReSetSize();
			}
			else
			{
				bool clash = false;
				for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
				{
					StandardToolbar tb = this.ToolbarControl.Toolbars[i];
					if (!this.Equals(tb))
					{
						if (tb.Top <= this.Top && tb.Top + tb.Height > this.Top)
						{
							clash = true;
							break;
						}
					}
				}
				if (clash)
				{
					for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
					{
						StandardToolbar tb = this.ToolbarControl.Toolbars[i];
						if (!tb.Equals(this))
						{
							tb.Top += 24 + 1;
						}
					}
					this.ToolbarControl.ReSetSize();
				}
			}
			this.ToolbarControl.Invalidate();
		}

		/// <summary>
		/// From the last row it does nothing when it is alone there. When the landing spot is
		/// occupied, a toolbar alone in its row swaps rows with those below; otherwise it takes a
		/// new row and the rest shift down.
		/// </summary>
		private void DownToolbarRow()
		{
			int y = this.Top + 24 + 1;
			if (y >= this.ToolbarControl.Height)
			{
				int count = 0;
				for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
				{
					StandardToolbar tb = this.ToolbarControl.Toolbars[i];
					if (tb.Top == this.Top)
					{
						count++;
					}
				}
				if (count <= 1)
					return;
			}
			if (RowClash(this.Left, y, this.Width))
			{
				int count = 0;
				for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
				{
					StandardToolbar tb = this.ToolbarControl.Toolbars[i];
					if (tb.Top == this.Top)
					{
						count++;
					}
				}
				// Alone in its row, so the emptied row is filled by moving the toolbars at y up
				// into it.
				if (count == 1)
				{
					this.Top = y;
					for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
					{
						StandardToolbar tb = this.ToolbarControl.Toolbars[i];
						if (tb.Top == y && !this.Equals(tb))
						{
							tb.Top -= 24 + 1;
						}
					}
				}
				else
				{
					this.Top = y;
					for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
					{
						StandardToolbar tb = this.ToolbarControl.Toolbars[i];
						if (tb.Top >= y && !this.Equals(tb))
						{
							tb.Top += 24 + 1;
						}
					}
				}
				this.ToolbarControl.ReSetSize();
			}
			else
			{
				this.Top = y;
			}
			this.ToolbarControl.ReSetSize();
			System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y + this.Top - y);
			this.ToolbarControl.Invalidate();
		}

		/// <summary>
		/// True when some toolbar's vertical span contains y and either its span contains x or its
		/// left edge lies between x and x + w. This toolbar is tested too, but at 24 pixels high
		/// its own span never contains a y one row away.
		/// </summary>
		private bool RowClash(int x, int y, int w)
		{
			bool flag = false;
			for (int i = 0; i < this.ToolbarControl.Toolbars.Count; i++)
			{
				StandardToolbar tb = this.ToolbarControl.Toolbars[i];

				if (tb.Left <= x && tb.Left + tb.Width >= x
					&& tb.Top <= y && tb.Top + tb.Height > y)
				{
					flag = true;
					break;
				}
				if (tb.Left >= x && tb.Left <= x + w
					&& tb.Top <= y && tb.Top + tb.Height > y)
				{
					flag = true;
					break;
				}
			}
			return flag;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Dragging starts only in the 10-pixel grip at the left edge, and only when the
			// toolbar has a ToolbarControl to move within.
			if (e.X < 10 && this.ToolbarControl != null)
			{
				isDrag = true;
				lx = e.X;
				ly = e.Y;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			isDrag = false;
		}
	}

	public class Toolbar : StandardToolbar
	{
		public Toolbar()
		{
			// Fixed width and height keep auto-scaling from changing the size that SetSize
			// computes from the buttons.
			SetStyle(ControlStyles.FixedHeight, true);
			SetStyle(ControlStyles.FixedWidth, true);
			SetStyle(ControlStyles.UserPaint, true);

			this.Font = new System.Drawing.Font("Arial", 9);
			this.Height = 24;
			this.Width = 100;

			fButtons = new Buttons(this);
			fButtons.OnAdded += new EventHandler(ToolbarButton_OnAdded);
			fButtons.OnRemoved += new EventHandler(ToolbarButton_OnRemoved);
		}


		private Buttons fButtons = null;
		internal ToolTip fToolTip = new ToolTip();

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (fButtons != null)
				{
					fButtons.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		public Buttons Buttons
		{
			get
			{
				return fButtons;
			}
		}

		private void ToolbarButton_OnAdded(object sender, EventArgs e)
		{
			SetSize();
		}

		private void ToolbarButton_OnRemoved(object sender, EventArgs e)
		{
			SetSize();
		}

		/// <summary>
		/// Places buttons from x = 10, after the grip, each at its predecessor's right edge.
		/// Example: widths 23, 23 and 40 give lefts 10, 33 and 56 and a toolbar width of 98.
		/// </summary>
		internal override void SetSize()
		{
			int l = 10;
			for (int i = 0; i < this.Buttons.Count; i++)
			{
				this.Buttons[i].Top = 0;
				this.Buttons[i].Left = l;
				l += this.Buttons[i].Width;
			}
			this.Width = l + 2;
			this.Height = 24;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Outline with clipped corners, rebuilt on every paint so the Region follows the
			// current size.
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.AddLine(2, 0, this.Width - 3, 0);
			gp.AddLine(this.Width - 3, 0, this.Width - 1, 2);
			gp.AddLine(this.Width - 1, 2, this.Width - 1, this.Height - 4);
			gp.AddLine(this.Width - 1, this.Height - 4, this.Width - 4, this.Height);
			gp.AddLine(this.Width - 4, this.Height, 2, this.Height);
			gp.AddLine(2, this.Height, 0, this.Height - 3);
			gp.AddLine(0, this.Height - 3, 0, 2);
			gp.AddLine(0, 2, 2, 0);

			this.Region = new Region(gp);

			System.Drawing.Drawing2D.LinearGradientBrush lgb;
			// Reads ToolbarControl.Style, so the toolbar must belong to a ToolbarControl before it
			// paints.
			if (this.ToolbarControl.Style == ToolbarControlStyle.Standard)
			{
				lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.WhiteSmoke, Color.Silver, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			}
			else if (this.ToolbarControl.Style == ToolbarControlStyle.Office2003)
			{
				lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(243, 244, 250), Color.FromArgb(153, 151, 181), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			}
			else
			{
				lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(246, 249, 248), Color.FromArgb(236, 239, 244), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			}

			e.Graphics.FillRectangle(lgb, 0, 0, this.Width, this.Height);
			// Grip dots in the drag zone; at a height of 24 they fall at y = 5, 9, 13 and 17.
			for (int i = 5; i < this.Height - 5; i += 4)
			{
				e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.White), 5, i + 1, 1, 1);
				e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.FromArgb(84, 84, 117)), 4, i, 1, 1);
			}
		}
	}

	/// <summary>
	/// Ordered button list of one Toolbar. Adding or removing raises OnAdded or OnRemoved, which
	/// Toolbar handles by laying itself out again.
	/// </summary>
	public class Buttons : System.ComponentModel.Component
	{
		private ArrayList fList = new System.Collections.ArrayList();
		public event EventHandler OnAdded = null;
		public event EventHandler OnRemoved = null;

		public Buttons(Toolbar toolbar)
		{
			fToolbar = toolbar;
		}

		public int Count
		{
			get
			{
				return fList.Count;
			}
		}

		public ToolbarButton this[int index]
		{
			get
			{
				return (ToolbarButton)fList[index];
			}
		}

		/// <summary>
		/// Separators get no tooltip. A Control-style button with a hosted control also gives that
		/// control the tooltip, so it shows over either one.
		/// </summary>
		public void Add(ToolbarButton button)
		{
			fList.Add(button);
			button.Toolbar = fToolbar;

			if (button.Style != ToolbarButtonStyle.Separator)
			{
				fToolbar.fToolTip.SetToolTip(button, button.ToolTipText);
				if ((button.Style == ToolbarButtonStyle.Control) && (button.Control != null))
				{
					fToolbar.fToolTip.SetToolTip(button.Control, button.ToolTipText);
				}
			}
			if (OnAdded != null) OnAdded(this, EventArgs.Empty);
		}

		public void Remove(ToolbarButton button)
		{
			fList.Remove(button);
			button.Toolbar = null;
			if (OnRemoved != null) OnRemoved(this, EventArgs.Empty);
		}

		/// <summary>
		/// An index out of range throws from the ArrayList indexer before anything changes.
		/// </summary>
		public void RemoveAt(int index)
		{
			((ToolbarButton)fList[index]).Toolbar = null;
			fList.RemoveAt(index);
			if (OnRemoved != null) OnRemoved(this, EventArgs.Empty);
		}

		private Toolbar fToolbar = null;
		public Toolbar Toolbar
		{
			get
			{
				return fToolbar;
			}
		}

	}
}
