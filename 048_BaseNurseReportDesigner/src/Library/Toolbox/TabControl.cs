using System;
using System.Drawing;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Toolbox
{
	/// <summary>
	/// 有标题栏(可关闭)的面板: 设计窗口左边的工具箱, 属性和下边的错误信息都放在其中.
	/// 内容放在 ContainerControl 上, 标题栏上的关闭按钮隐藏本面板.
	/// </summary>
	public class TabControl : Control
	{
		private string fCaption = "";
		private ToolTip fTooltip = new ToolTip();
		private Toolbar.ToolbarControlStyle fStyle = Toolbar.ToolbarControlStyle.Standard;
		private Panel fContainer = new Panel();
		private TitleControl fTitle = null;

		public TabControl(string caption)
		{
			fCaption = caption == null ? "" : caption;
			fContainer.Dock = DockStyle.Fill;
			fContainer.Parent = this;
			fTitle = new TitleControl(this);
			// 标题栏停靠在上, 内容填满余下部分.
			fContainer.BringToFront();
		}

		/// <summary>
		/// 标题.
		/// </summary>
		public string Caption
		{
			get { return fCaption; }
			set
			{
				fCaption = value == null ? "" : value;
				if (fTitle != null) fTitle.Invalidate();
			}
		}

		public ToolTip Tooltip
		{
			get { return fTooltip; }
		}

		public Toolbar.ToolbarControlStyle Style
		{
			get { return fStyle; }
			set
			{
				fStyle = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// 窗体还没有显示时, 设置 Visible 不引发 VisibleChanged (面板实际上看不见, 没有改变);
		/// 窗体显示后照常引发.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			Form form = this.FindForm();
			if (form != null && !form.IsHandleCreated && !form.Visible) return;
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// 放内容的控件.
		/// </summary>
		public Control ContainerControl
		{
			get { return fContainer; }
		}
	}
}
