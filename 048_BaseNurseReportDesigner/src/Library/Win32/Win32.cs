using System;
using System.Runtime.InteropServices;

namespace Base.Nurse.Report.Designer.Library.Win32
{
	/// <summary>
	/// 屏幕或客户区上的一点(像素).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct POINT
	{
		public int x;
		public int y;
	}

	/// <summary>
	/// 矩形(左上角与右下角).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	/// <summary>
	/// 线程消息队列中的一条消息.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MSG
	{
		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public int time;
		public int pt_x;
		public int pt_y;
	}

	/// <summary>
	/// BeginPaint 填写的绘制信息.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PAINTSTRUCT
	{
		public IntPtr hdc;
		public int fErase;
		public int rcPaint_left;
		public int rcPaint_top;
		public int rcPaint_right;
		public int rcPaint_bottom;
		public int fRestore;
		public int fIncUpdate;
		public int Reserved1;
		public int Reserved2;
		public int Reserved3;
		public int Reserved4;
		public int Reserved5;
		public int Reserved6;
		public int Reserved7;
		public int Reserved8;
	}

	/// <summary>
	/// 用到的窗口消息.
	/// </summary>
	public enum WindowsMessages
	{
		WM_PAINT = 0x000F,
		WM_ACTIVATEAPP = 0x001C,
		WM_SETCURSOR = 0x0020,
		WM_MOUSEACTIVATE = 0x0021,
		WM_NCHITTEST = 0x0084,
		WM_NCLBUTTONDOWN = 0x00A1,
		WM_NCRBUTTONDOWN = 0x00A4,
		WM_NCMBUTTONDOWN = 0x00A7,
		WM_NCXBUTTONDOWN = 0x00AB,
		WM_KEYDOWN = 0x0100,
		WM_KEYUP = 0x0101,
		WM_SYSKEYDOWN = 0x0104,
		WM_SYSKEYUP = 0x0105,
		WM_MOUSEMOVE = 0x0200,
		WM_LBUTTONDOWN = 0x0201,
		WM_LBUTTONUP = 0x0202,
		WM_RBUTTONDOWN = 0x0204,
		WM_MBUTTONDOWN = 0x0207,
		WM_XBUTTONDOWN = 0x020B
	}

	public enum WindowStyles : uint
	{
		WS_POPUP = 0x80000000
	}

	public enum WindowExStyles
	{
		WS_EX_TOPMOST = 0x00000008,
		WS_EX_TOOLWINDOW = 0x00000080
	}

	public enum CursorResources
	{
		IDC_ARROW = 32512
	}

	public enum MouseActivate
	{
		MA_NOACTIVATE = 3
	}

	public enum HitTest
	{
		HTTRANSPARENT = -1
	}

	/// <summary>
	/// user32.dll 中用到的函数.
	/// </summary>
	public class User32
	{
		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, short cmdShow);

		[DllImport("user32.dll")]
		public static extern IntPtr SetCursor(IntPtr hCursor);

		[DllImport("user32.dll")]
		public static extern IntPtr LoadCursor(IntPtr hInstance, uint cursor);

		[DllImport("user32.dll")]
		public static extern bool ClientToScreen(IntPtr hWnd, ref POINT pt);

		[DllImport("user32.dll")]
		public static extern bool ScreenToClient(IntPtr hWnd, ref POINT pt);

		[DllImport("user32.dll")]
		public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

		[DllImport("user32.dll")]
		public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

		[DllImport("user32.dll")]
		public static extern bool WaitMessage();

		[DllImport("user32.dll")]
		public static extern bool PeekMessage(ref MSG msg, IntPtr hWnd, uint wFilterMin, uint wFilterMax, uint wFlag);

		[DllImport("user32.dll")]
		public static extern bool GetMessage(ref MSG msg, IntPtr hWnd, uint wFilterMin, uint wFilterMax);

		[DllImport("user32.dll")]
		public static extern bool TranslateMessage(ref MSG msg);

		[DllImport("user32.dll")]
		public static extern bool DispatchMessage(ref MSG msg);

		[DllImport("user32.dll")]
		public static extern ushort GetKeyState(int virtKey);
	}
}
