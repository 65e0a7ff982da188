using System;
using System.Windows.Forms;
using Base.Nurse.Report.Designer.FormDesigner;

namespace Base.Nurse.Report.Designer.UI
{
	/// <summary>
	/// 设计窗口中一个报表页的标签页: 页, 它的设计主机与显示设计视图的面板.
	/// </summary>
	public class jalmeDorTabPage : TabPage
	{
		private FormDesignerDisplayBindingBase fFdb = null;
		private DefaultDesignerHost fHost = null;
		private DesignPanel fDesignPanel = null;
		private Base.Nurse.Report.Page fPage = null;

		public jalmeDorTabPage(string text)
			: base(text)
		{
		}

		public FormDesignerDisplayBindingBase Fdb
		{
			get { return fFdb; }
			set { fFdb = value; }
		}

		public DefaultDesignerHost Host
		{
			get { return fHost; }
			set { fHost = value; }
		}

		public DesignPanel DesignPanel
		{
			get { return fDesignPanel; }
			set { fDesignPanel = value; }
		}

		public Base.Nurse.Report.Page Page
		{
			get { return fPage; }
			set { fPage = value; }
		}
	}
}
