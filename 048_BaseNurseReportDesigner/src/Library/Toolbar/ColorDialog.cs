/*
 * Shows a borderless, topmost colour-picker popup at a screen point and blocks until the user
 * picks a colour or dismisses it. Execute records the start colour and position, ShowWindow
 * creates the native window inside the screen, and Execute then runs its own message loop. That
 * loop tests each queued mouse message by screen position, sends moves to OnWM_MOUSEMOVE for hover
 * frames and left-button releases to Click for selection, and passes other messages on. The hover
 * index lives in SelectIndex and the chosen colour in SelectColor, and painting reads both. After
 * the loop the window is destroyed, and for the other-colour button the standard colour dialog is
 * opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Base.Nurse.Report.Designer.Library.Win32;
using Base.Nurse.Report.Designer.Library;


namespace Base.Nurse.Report.Designer.Library.Toolbar
{
	public class ColorDialog : System.Windows.Forms.NativeWindow
	{
		/// <summary>
		/// Outcome of a click inside the popup: OK ends the loop with SelectColor set, Extend ends
		/// it and opens the full colour dialog afterwards, and Cancel keeps the popup open.
		/// </summary>
		protected enum ClickResult { OK, Cancel, Extend };

		/// <summary>
		/// Top-left corner of the popup in screen coordinates. ShowWindow replaces it with the
		/// clamped position, and every hit test subtracts it to get popup-relative pixels.
		/// </summary>
		protected Point _currentPoint;
		/// <summary>
		/// Fixed popup size in pixels, used by drawing, hit testing and the inside/outside checks
		/// in Execute.
		/// </summary>
		private int localWidth = 155, localHeight = 159;

		#region My constants
		protected readonly int WM_DISMISS = 0x401;
		protected readonly int WM_OPERATE_SUBMENU = 0x402;
		#endregion


		public ColorDialog()
		{
		}
		#region Init display stuff

		/// <summary>
		/// Creates the popup at _currentPoint, pushed back inside the primary screen. Example: on a
		/// 1024-pixel-wide screen with X = 950, 950 + 155 exceeds 1024, so X becomes 869.
		/// </summary>
		protected void ShowWindow()
		{
			CreateParams cp = new CreateParams();

			cp.Caption = "Native Window";
			cp.X = _currentPoint.X;
			cp.Y = _currentPoint.Y;
			cp.Width = localWidth;
			cp.Height = localHeight;
			cp.Parent = IntPtr.Zero;
			cp.Style = unchecked((int)WindowStyles.WS_POPUP);

			if (cp.X + localWidth > Screen.PrimaryScreen.Bounds.Width)
				cp.X = Screen.PrimaryScreen.Bounds.Width - localWidth;
			if (cp.X < 0)
				cp.X = 0;

			if (cp.Y + localHeight > Screen.PrimaryScreen.Bounds.Height)
				cp.Y = Screen.PrimaryScreen.Bounds.Height - localHeight;
			if (cp.Y < 0)
				cp.Y = 0;

			// Stored back because mouse positions are later made relative to this corner; keeping
			// the requested point would offset every hit test after a clamp.
			_currentPoint = new Point(cp.X, cp.Y);

			// The tool-window style keeps the popup out of the taskbar, and the topmost style
			// keeps it above other windows.
			cp.ExStyle = unchecked((int)(WindowExStyles.WS_EX_TOOLWINDOW | WindowExStyles.WS_EX_TOPMOST));

			CreateHandle(cp);
			Base.Nurse.Report.Designer.Library.Win32.User32.ShowWindow(Handle, 4);
		}
		#endregion

		#region WndProc and handlers for message

		/// <summary>
		/// Handles the private dismiss message and a few system messages itself; everything else,
		/// and any hit test that OnWM_NCHITTEST declines, gets the default handling.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_DISMISS)
				OnWM_DISMISS();
			else
				switch (m.Msg)
				{
					case (int)WindowsMessages.WM_ACTIVATEAPP:
						OnWM_ACTIVATEAPP(ref m);
						break;
					case (int)WindowsMessages.WM_MOUSEACTIVATE:
						OnWM_MOUSEACTIVATE(ref m);
						break;
					case (int)WindowsMessages.WM_PAINT:
						OnWM_PAINT(ref m);
						break;
					case (int)WindowsMessages.WM_SETCURSOR:
						OnWM_SETCURSOR();
						break;
					case (int)WindowsMessages.WM_NCHITTEST:
						if (!OnWM_NCHITTEST(ref m)) base.WndProc(ref m);
						break;
					default:
						base.WndProc(ref m);
						break;
				}
		}

		/// <summary>
		/// Any change of application activation ends the loop in Execute, so switching to another
		/// program closes the popup.
		/// </summary>
		protected void OnWM_ACTIVATEAPP(ref Message m)
		{
			_exitLoop = true;
		}

		/// <summary>
		/// A click on the popup does not activate it, so the window that opened it keeps focus.
		/// </summary>
		protected void OnWM_MOUSEACTIVATE(ref Message m)
		{
			m.Result = (IntPtr)MouseActivate.MA_NOACTIVATE;
		}

		protected void OnWM_SETCURSOR()
		{
			Base.Nurse.Report.Designer.Library.Win32.User32.SetCursor(Base.Nurse.Report.Designer.Library.Win32.User32.LoadCursor(IntPtr.Zero, (uint)CursorResources.IDC_ARROW));
		}

		/// <summary>
		/// Hit-test coordinates arrive in screen space as two signed 16-bit words of LParam. A
		/// point right of or below the client origin is reported as HTTRANSPARENT. Execute still
		/// sees those clicks, because it tests the screen position of queued mouse messages
		/// whichever window they are addressed to.
		/// </summary>
		protected bool OnWM_NCHITTEST(ref Message m)
		{
			POINT ptMouse;
			ptMouse.x = (short)((int)m.LParam & 0xFFFF);
			ptMouse.y = (short)(((int)m.LParam & unchecked((int)0xFFFF0000)) >> 16);

			POINT p;
			p.x = 0;
			p.y = 0;
			Base.Nurse.Report.Designer.Library.Win32.User32.ClientToScreen(Handle, ref p);

			if (ptMouse.x > p.x || ptMouse.y > p.y)
			{
				m.Result = (IntPtr)HitTest.HTTRANSPARENT;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Runs for WM_DISMISS and after Execute's loop: hides the window, then releases its native
		/// handle.
		/// </summary>
		protected void OnWM_DISMISS()
		{
			HideWindow();
			DestroyHandle();
		}

		protected void HideWindow()
		{
			Base.Nurse.Report.Designer.Library.Win32.User32.ShowWindow(Handle, 0);
		}

		/// <summary>
		/// Draws the background and items into an off-screen bitmap the size of the window, then
		/// copies it in one step, so the popup is never seen half drawn.
		/// </summary>
		protected void OnWM_PAINT(ref Message m)
		{
			PAINTSTRUCT ps = new PAINTSTRUCT();
			IntPtr hdc = Base.Nurse.Report.Designer.Library.Win32.User32.BeginPaint(m.HWnd, ref ps);
			RECT rectWin = new RECT();
			Base.Nurse.Report.Designer.Library.Win32.User32.GetWindowRect(Handle, ref rectWin);
			Rectangle rectClient = new Rectangle(0, 0, rectWin.right - rectWin.left, rectWin.bottom - rectWin.top);

			using (Graphics gScreen = Graphics.FromHdc(hdc))
			{
				Bitmap img = new Bitmap(rectClient.Width, rectClient.Height);
				using (Graphics g = Graphics.FromImage(img))
				{
					DrawBackground(g, rectClient);
					DrawItems(g);
				}
				gScreen.DrawImageUnscaled(img, 0, 0);
			}

			Base.Nurse.Report.Designer.Library.Win32.User32.EndPaint(m.HWnd, ref ps);
		}
		#endregion

		#region Graphics

		/// <summary>
		/// Draws the body, border and title strip, then 18 grip dots at x = 38, 42 … 106, each a
		/// white highlight set one pixel down and right of a dark dot.
		/// </summary>
		protected void DrawBackground(Graphics g, Rectangle rectWin)
		{
			g.FillRectangle(new SolidBrush(Color.FromArgb(253, 250, 255)), 0, 0, localWidth - 4, localHeight - 4);
			g.DrawRectangle(new Pen(Color.FromArgb(124, 124, 148)), 0, 0, localWidth - 4, localHeight - 4);
			g.FillRectangle(new SolidBrush(Color.FromArgb(192, 192, 211)), 2, 4, localWidth - 7, 7);

			int x = 38;
			for (int i = 0; i < 18; i++)
			{
				g.FillRectangle(new SolidBrush(Color.White), x + 1, 7, 2, 2);
				g.FillRectangle(new SolidBrush(Color.FromArgb(84, 84, 117)), x, 6, 2, 2);
				x += 4;
			}
		}

		/// <summary>
		/// Cells sit on an 18-pixel pitch: row 1, column 2 gets its frame at (40, 34) and its
		/// swatch at (44, 38). A cell holding SelectColor is orange, a deeper orange when also
		/// hovered, and a hovered cell alone is pale. Refresh calls this method without
		/// DrawBackground, so the cell or button hovered before is filled with the background
		/// colour to erase its old frame.
		/// </summary>
		protected void DrawItems(Graphics g)
		{
			Pen pen = new Pen(Color.FromArgb(157, 157, 161));
			Pen pen1 = new Pen(Color.FromArgb(75, 75, 111));

			for (int y = 0; y < 5; y++)
			{
				for (int x = 0; x < 8; x++)
				{
					// Color equality also compares the colour's name, so Color.Black does not
					// match Color.FromArgb(0, 0, 0); the start colour is marked only when it is
					// equal by that rule.
					if (listColor[y, x] == this.SelectColor)
					{
						// Hover indices are row * 10 + column, so cells map to 0–7, 10–17 … 40–47;
						// -1 is the transparency button, -2 the other-colour button and -3
						// nothing.
						if (this.SelectIndex == y * 10 + x)
						{
							g.FillRectangle(new SolidBrush(Color.FromArgb(254, 128, 62)), x * 18 + 5, y * 18 + 17, 16, 16);
							g.DrawRectangle(pen1, x * 18 + 4, y * 18 + 16, 17, 17);
						}
						else
						{
							g.FillRectangle(new SolidBrush(Color.FromArgb(255, 192, 111)), x * 18 + 5, y * 18 + 17, 16, 16);
							g.DrawRectangle(pen1, x * 18 + 4, y * 18 + 16, 17, 17);
						}
					}
					else
					{
						if (this.SelectIndex == y * 10 + x)
						{
							g.FillRectangle(new SolidBrush(Color.FromArgb(255, 238, 194)), x * 18 + 5, y * 18 + 17, 16, 16);
							g.DrawRectangle(pen1, x * 18 + 4, y * 18 + 16, 17, 17);
						}
						if (fOldSelectIndex == y * 10 + x && fOldSelectIndex != this.SelectIndex)
						{
							// Covers the 18 × 18 area the old frame used, since DrawRectangle
							// paints one pixel past the given width and height.
							g.FillRectangle(new SolidBrush(Color.FromArgb(253, 250, 255)), x * 18 + 4, y * 18 + 16, 18, 18);
						}
					}
					g.FillRectangle(new SolidBrush(listColor[y, x]), x * 18 + 8, y * 18 + 20, 10, 10);
					g.DrawRectangle(pen, x * 18 + 7, y * 18 + 19, 11, 11);
				}
			}

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			if (this.SelectIndex == -1)
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(255, 238, 194)), 4, 108, localWidth - 12, 21);
				g.DrawRectangle(pen1, 4, 108, localWidth - 12, 21);
			}
			if (fOldSelectIndex == -1 && fOldSelectIndex != this.SelectIndex)
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(253, 250, 255)), 4, 108, localWidth - 11, 22);
			}
			g.DrawString(Language.GetString("String.Transparence"),
					System.Windows.Forms.Control.DefaultFont, new SolidBrush(Color.Black), new RectangleF(4, 108, localWidth - 12, 21), sf);


			if (this.SelectIndex == -2)
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(255, 238, 194)), 4, 130, localWidth - 12, 21);
				g.DrawRectangle(pen1, 4, 130, localWidth - 12, 21);
			}
			if (fOldSelectIndex == -2 && fOldSelectIndex != this.SelectIndex)
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(253, 250, 255)), 4, 130, localWidth - 11, 22);
			}
			g.DrawString(Language.GetString("String.OtherColor") + "...",
				System.Windows.Forms.Control.DefaultFont, new SolidBrush(Color.Black), new RectangleF(4, 130, localWidth - 12, 21), sf);
		}
		/// <summary>
		/// Hover index in the row * 10 + column scheme, starting at -3 (nothing hovered).
		/// fOldSelectIndex keeps the value before the last change so DrawItems can erase it.
		/// </summary>
		private int fSelectIndex = -3;
		private int fOldSelectIndex = 0;

		private int SelectIndex
		{
			get
			{
				return fSelectIndex;
			}
			set
			{
				// Redraws only on a real change, so repeated mouse moves inside one cell do
				// nothing.
				if (fSelectIndex != value)
				{
					fOldSelectIndex = fSelectIndex;
					this.fSelectIndex = value;
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Takes a screen point and sets SelectIndex from what lies under it. Cell ranges are 19
		/// pixels wide and neighbours share a border pixel, which the row-major scan gives to the
		/// earlier cell. Example: a relative x of 40 matches column 1 (22–40) before column 2
		/// (40–58).
		/// </summary>
		protected void OnWM_MOUSEMOVE(int xPos, int yPos)
		{
			xPos -= _currentPoint.X;
			yPos -= _currentPoint.Y;
			// The transparency button covers rows 108 to 129 and the other-colour button starts
			// at row 130, matching where they are drawn.
			if (xPos >= 4 && xPos <= localWidth - 12 && yPos >= 108 && yPos <= 129)
				SelectIndex = -1;
			else if (xPos >= 4 && xPos <= localWidth - 12 && yPos >= 130 && yPos <= 157)
				SelectIndex = -2;
			else
			{
				for (int y = 0; y < 5; y++)
					for (int x = 0; x < 8; x++)
						if (xPos >= x * 18 + 4 && xPos <= x * 18 + 22 && yPos >= y * 18 + 16
							&& yPos <= y * 18 + 34)
						{
							SelectIndex = y * 10 + x;
							return;
						}
				// Points outside every cell and button, such as the title strip or the right
				// margin, clear the hover.
				SelectIndex = -3;
			}
		}

		/// <summary>
		/// Uses the same geometry as OnWM_MOUSEMOVE. The transparency button or a cell sets
		/// SelectColor and returns OK. The other-colour button returns Extend and leaves
		/// SelectColor unchanged, and any other point returns Cancel.
		/// </summary>
		protected ClickResult Click(int xPos, int yPos)
		{
			xPos -= _currentPoint.X;
			yPos -= _currentPoint.Y;
			if (xPos >= 4 && xPos <= localWidth - 12 && yPos >= 108 && yPos <= 129)
			{
				this.SelectColor = Color.Transparent;
				return ClickResult.OK;
			}
			else if (xPos >= 4 && xPos <= localWidth - 12 && yPos >= 130 && yPos <= 157)
				return ClickResult.Extend;
			else
			{
				for (int y = 0; y < 5; y++)
					for (int x = 0; x < 8; x++)
						if (xPos >= x * 18 + 4 && xPos <= x * 18 + 22 && yPos >= y * 18 + 16
							&& yPos <= y * 18 + 34)
						{
							this.SelectColor = listColor[y, x];
							return ClickResult.OK;
						}
				return ClickResult.Cancel;
			}
		}

		/// <summary>
		/// Repaints only the grid and buttons, straight onto the window and outside WM_PAINT, so
		/// hover frames update at once.
		/// </summary>
		protected void Refresh()
		{
			using (Graphics g = Graphics.FromHwnd(this.Handle))
			{
				DrawItems(g);
			}
		}
		#endregion

		#region Helper functions
		/// <summary>
		/// Reads lParam as two signed 16-bit coordinates and converts them to screen space against
		/// the message's own window, so positions from any window can be compared with the popup's
		/// rectangle.
		/// </summary>
		protected POINT MousePositionToScreen(MSG msg)
		{
			POINT ptMouse;
			ptMouse.x = (short)((int)msg.lParam & 0xFFFF);
			ptMouse.y = (short)(((int)msg.lParam & unchecked((int)0xFFFF0000)) >> 16);

			Base.Nurse.Report.Designer.Library.Win32.User32.ClientToScreen(msg.hwnd, ref ptMouse);

			return ptMouse;
		}
		#endregion


		/// <summary>
		/// Set by a click that is not Cancel, by a button press outside the popup, or by
		/// WM_ACTIVATEAPP; it stops both loops in Execute.
		/// </summary>
		private bool _exitLoop = false;

		private Color fSelectColor = Color.Black;
		/// <summary>
		/// Palette for the grid, indexed [row, column]; Click returns these exact values.
		/// </summary>
		private Color[,] listColor = new Color[5, 8] {
				{
					Color.Black, Color.Brown, Color.Olive, Color.FromArgb(51, 51, 0), Color.FromArgb(0, 51, 0), Color.FromArgb(0, 51, 102), Color.FromArgb(0, 0, 128), Color.FromArgb(51,51,51)
				},
	{
				Color.FromArgb(128, 0, 0), Color.FromArgb(255, 102, 0), Color.FromArgb(128, 128, 0), Color.Green, Color.FromArgb(0, 128, 128), Color.Blue, Color.FromArgb(102, 102, 153), Color.FromArgb(128, 128, 128)
			},
			{
				Color.Red, Color.FromArgb(255, 153, 0), Color.FromArgb(153, 204, 0), Color.FromArgb(51, 153, 102), Color.FromArgb(51, 104, 104), Color.FromArgb(51, 102, 255), Color.FromArgb(128, 0, 128), Color.FromArgb(153, 153, 153)
			},
	{
				Color.FromArgb(255, 0, 255), Color.FromArgb(255, 204, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(0, 204, 255), Color.FromArgb(153, 51, 102), Color.FromArgb(192, 192, 192)
			},
			{
				Color.FromArgb(255, 153, 204), Color.FromArgb(255, 204, 153), Color.FromArgb(255, 255, 153), Color.FromArgb(204, 255, 204), Color.FromArgb(204, 255, 255), Color.FromArgb(153, 204, 255), Color.FromArgb(204, 153, 255), Color.White
			}		};

		private Color SelectColor
		{
			get
			{
				return fSelectColor;
			}
			set
			{
				this.fSelectColor = value;
			}
		}

		/// <summary>
		/// Returns the picked colour, or defColor when the popup closes without a choice or the
		/// extra dialog is cancelled. The call blocks in its own loop until _exitLoop is set.
		/// </summary>
		public Color Execute(Point fscreenPos, Color defColor)
		{
			this.SelectColor = defColor;
			_currentPoint = fscreenPos;
			ShowWindow();

			MSG msg = new MSG();
			bool specialCode = false;

			while (!_exitLoop)
			{
				// Waits until input arrives, then handles every queued message before waiting
				// again.
				if (Base.Nurse.Report.Designer.Library.Win32.User32.WaitMessage())
				{
					while (!_exitLoop
						&& Base.Nurse.Report.Designer.Library.Win32.User32.PeekMessage(ref msg, (IntPtr)0, (uint)0, (uint)0, (uint)0))
					{
						// When set, the message is taken off the queue and dropped instead of
						// dispatched.
						bool needPeek = false;

						if (msg.message == (int)WindowsMessages.WM_LBUTTONUP)
						{
							POINT pt = MousePositionToScreen(msg);
							if (pt.x >= _currentPoint.X && pt.x <= (_currentPoint.X + localWidth) &&
								pt.y >= (_currentPoint.Y) && pt.y <= (_currentPoint.Y + localHeight))
							{
								needPeek = true;

								// A release inside the popup is always dropped; only Cancel keeps
								// the loop running.
								ClickResult cr = Click(pt.x, pt.y);
								_exitLoop = (cr != ClickResult.Cancel);
								specialCode = (cr == ClickResult.Extend);
							}
						}

						if (msg.message == (int)WindowsMessages.WM_LBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_MBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_RBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_XBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_NCLBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_NCMBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_NCRBUTTONDOWN
							|| msg.message == (int)WindowsMessages.WM_NCXBUTTONDOWN)
						{
							POINT pt = MousePositionToScreen(msg);
							if (pt.x >= _currentPoint.X && pt.x <= (_currentPoint.X + localWidth) &&
								pt.y >= (_currentPoint.Y) && pt.y <= (_currentPoint.Y + localHeight))
							{
								needPeek = true;
							}
							else
							{
								// The press is still dispatched below, so a click elsewhere both
								// closes the popup and reaches its target.
								_exitLoop = true;
							}
						}

						if (msg.message == (int)WindowsMessages.WM_MOUSEMOVE)
						{
							POINT pt = MousePositionToScreen(msg);
							if (pt.x >= _currentPoint.X && pt.x <= (_currentPoint.X + localWidth) &&
								pt.y >= (_currentPoint.Y) && pt.y <= (_currentPoint.Y + localHeight))
							{
								OnWM_MOUSEMOVE(pt.x, pt.y);
							}
						}

						if (msg.message == (int)WindowsMessages.WM_SETCURSOR)
						{
							this.OnWM_SETCURSOR();
							needPeek = true;
						}

						if (msg.message == (int)WindowsMessages.WM_KEYDOWN
							|| msg.message == (int)WindowsMessages.WM_KEYUP
							|| msg.message == (int)WindowsMessages.WM_SYSKEYDOWN
							|| msg.message == (int)WindowsMessages.WM_SYSKEYUP)
						{
							// Key messages are dropped, so keyboard input does not reach the
							// application while the popup is open.
							needPeek = true;
						}

						// Each message examined above is now taken with GetMessage and either
						// discarded or translated and dispatched.
						if (needPeek)
						{
							MSG a = new MSG();
							Base.Nurse.Report.Designer.Library.Win32.User32.GetMessage(ref a, (IntPtr)0, 0, 0);
						}
						else
						{
							if (Base.Nurse.Report.Designer.Library.Win32.User32.GetMessage(ref msg, (IntPtr)0, 0, 0))
							{
								Base.Nurse.Report.Designer.Library.Win32.User32.TranslateMessage(ref msg);
								Base.Nurse.Report.Designer.Library.Win32.User32.DispatchMessage(ref msg);
							}
						}
					}
				}
			}

			OnWM_DISMISS();
			if (specialCode)
			{
				// Extend opens the full standard colour dialog with the current colour
				// preselected; if that dialog is cancelled, the current colour is returned
				// unchanged.
				System.Windows.Forms.ColorDialog fColorDialog = new System.Windows.Forms.ColorDialog();
				fColorDialog.FullOpen = true;
				fColorDialog.Color = this.SelectColor;

				if (fColorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.SelectColor = fColorDialog.Color;
				}
			}
			return this.SelectColor;
		}
	}
}
