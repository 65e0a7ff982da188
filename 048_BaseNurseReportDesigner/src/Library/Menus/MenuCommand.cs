using System;
using System.Windows.Forms;
using Base.Nurse.Report.Designer.Library.Collections;

namespace Base.Nurse.Report.Designer.Library.Menus
{
	/// <summary>
	/// 一个菜单项: 文字("-" 为分隔线), 图标(ImageList 中的序号), 快捷键, 勾选状态, 子菜单项, 单击事件.
	/// </summary>
	public class MenuCommand
	{
		private string fText = "";
		private ImageList fImageList = null;
		private int fImageIndex = -1;
		private Shortcut fShortcut = Shortcut.None;
		private bool fEnabled = true;
		private bool fChecked = false;
		private bool fRadioCheck = false;
		private object fTag = null;
		private MenuCommandCollection fMenuCommands = new MenuCommandCollection();

		public event EventHandler Click;

		public MenuCommand(string text)
		{
			fText = text == null ? "" : text;
		}

		public MenuCommand(string text, EventHandler clickHandler)
			: this(text)
		{
			if (clickHandler != null) Click += clickHandler;
		}

		public MenuCommand(string text, Shortcut shortcut, EventHandler clickHandler)
			: this(text, clickHandler)
		{
			fShortcut = shortcut;
		}

		public MenuCommand(string text, ImageList imageList, int imageIndex)
			: this(text)
		{
			fImageList = imageList;
			fImageIndex = imageIndex;
		}

		public MenuCommand(string text, ImageList imageList, int imageIndex, EventHandler clickHandler)
			: this(text, imageList, imageIndex)
		{
			if (clickHandler != null) Click += clickHandler;
		}

		public MenuCommand(string text, ImageList imageList, int imageIndex, Shortcut shortcut, EventHandler clickHandler)
			: this(text, imageList, imageIndex, clickHandler)
		{
			fShortcut = shortcut;
		}

		public string Text
		{
			get { return fText; }
			set { fText = value == null ? "" : value; }
		}

		public ImageList ImageList
		{
			get { return fImageList; }
			set { fImageList = value; }
		}

		public int ImageIndex
		{
			get { return fImageIndex; }
			set { fImageIndex = value; }
		}

		public Shortcut Shortcut
		{
			get { return fShortcut; }
			set { fShortcut = value; }
		}

		public bool Enabled
		{
			get { return fEnabled; }
			set { fEnabled = value; }
		}

		public bool Checked
		{
			get { return fChecked; }
			set { fChecked = value; }
		}

		/// <summary>
		/// 勾选时显示为圆点(单选)而不是对勾.
		/// </summary>
		public bool RadioCheck
		{
			get { return fRadioCheck; }
			set { fRadioCheck = value; }
		}

		public object Tag
		{
			get { return fTag; }
			set { fTag = value; }
		}

		/// <summary>
		/// 是否分隔线.
		/// </summary>
		public bool IsSeparator
		{
			get { return fText == "-"; }
		}

		public MenuCommandCollection MenuCommands
		{
			get { return fMenuCommands; }
		}

		/// <summary>
		/// 引发 Click, sender 为本菜单项.
		/// </summary>
		public virtual void OnClick(EventArgs e)
		{
			if (Click != null) Click(this, e);
		}
	}
}
