using System;
using System.Drawing;
using System.Windows.Forms;
using Base.Nurse.Report.Designer.Library.Collections;
using Base.Nurse.Report.Designer.Library.Common;
using Base.Nurse.Report.Designer.Library.Toolbar;

namespace Base.Nurse.Report.Designer.Library.Menus
{
	/// <summary>
	/// 主菜单项下拉的弹出菜单. TrackPopup 显示菜单并等到它关闭; 单击的菜单项在关闭后引发 Click.
	/// 在第一层按左右方向键时菜单关闭, returnDir 为 -1 或 1, 主菜单据此打开相邻的菜单.
	/// </summary>
	public class PopupMenu
	{
		private ContextMenuStrip fStrip = null;
		private ToolbarControlStyle fStyle = ToolbarControlStyle.Standard;
		private MenuCommand fClicked = null;
		private int fReturnDir = 0;

		public ToolbarControlStyle ToolbarControlStyle
		{
			get { return fStyle; }
			set { fStyle = value; }
		}

		/// <summary>
		/// 在屏幕位置 screenPos 显示 commands. 返回单击的菜单项, 没有单击时为null.
		/// </summary>
		public MenuCommand TrackPopup(Point screenPos, Point aboveScreenPos, Direction direction, MenuCommandCollection commands,
			int borderGap, bool selectFirst, MainMenu parentMenu, bool animateSelect, ref int returnDir)
		{
			fClicked = null;
			fReturnDir = 0;
			fStrip = new ContextMenuStrip();
			if (fStyle != ToolbarControlStyle.Standard)
				fStrip.BackColor = Color.FromArgb(246, 249, 248);
			FillItems(fStrip.Items, commands);
			fStrip.KeyDown += new KeyEventHandler(Strip_KeyDown);
			bool closed = false;
			fStrip.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e) { closed = true; };
			if (parentMenu != null) parentMenu._ShowPopup = true;
			fStrip.Show(screenPos);
			if (selectFirst && fStrip.Items.Count > 0) fStrip.Items[0].Select();
			// 菜单是模式的: 在这里处理消息直到菜单关闭.
			while (!closed && fStrip != null && !fStrip.IsDisposed)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			if (parentMenu != null) parentMenu._ShowPopup = false;
			DisposeStrip();
			returnDir = fReturnDir;
			if (fClicked != null) fClicked.OnClick(EventArgs.Empty);
			return fClicked;
		}

		private void FillItems(ToolStripItemCollection items, MenuCommandCollection commands)
		{
			foreach (MenuCommand mc in commands)
			{
				if (mc.IsSeparator)
				{
					items.Add(new ToolStripSeparator());
					continue;
				}
				ToolStripMenuItem item = new ToolStripMenuItem(mc.Text);
				item.Enabled = mc.Enabled;
				item.Checked = mc.Checked;
				if (mc.Shortcut != Shortcut.None) item.ShortcutKeyDisplayString = mc.Shortcut.ToString();
				if (mc.ImageList != null && mc.ImageIndex >= 0 && mc.ImageIndex < mc.ImageList.Images.Count)
					item.Image = mc.ImageList.Images[mc.ImageIndex];
				item.Tag = mc;
				if (mc.MenuCommands.Count > 0)
					FillItems(item.DropDownItems, mc.MenuCommands);
				else
					item.Click += new EventHandler(Item_Click);
				items.Add(item);
			}
		}

		private void Item_Click(object sender, EventArgs e)
		{
			fClicked = (MenuCommand)((ToolStripItem)sender).Tag;
		}

		private void Strip_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				fReturnDir = e.KeyCode == Keys.Left ? -1 : 1;
				Dismiss();
			}
		}

		/// <summary>
		/// 关闭菜单.
		/// </summary>
		public void Dismiss()
		{
			if (fStrip != null && !fStrip.IsDisposed) fStrip.Close();
		}

		private void DisposeStrip()
		{
			if (fStrip != null)
			{
				fStrip.Dispose();
				fStrip = null;
			}
		}
	}
}
