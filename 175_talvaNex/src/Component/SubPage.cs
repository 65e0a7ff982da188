// 子页: 在其位置打印另一个(子)页面上的元件. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
#else
using RD = talvaNex.Designer;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 子页: PageName 指向报表中的一个子页(IsSubPage). 设计时双击打开子页(OnDesigner);
	/// 打印时子页上的元件打印在本元件的顶端之下, 横向位置不变.
	/// </summary>
	[Description("String.SubPage")]
	[Designer(typeof(RD.SubPageDesigner))]
	public class SubPage : jalmeDorShape
	{
		private string fPageName = "";

		/// <summary>
		/// 设计时要求打开子页.
		/// </summary>
		public event EventHandler OnDesigner;

		public SubPage()
			: base()
		{
			this.Width = 200;
			this.Height = 100;
		}

		[ShowProperty(true)]
		[Category("Main")]
		public string PageName
		{
			get { return fPageName; }
			set
			{
				fPageName = value == null ? "" : value;
				Invalidate();
			}
		}

		/// <summary>
		/// 引发 OnDesigner (设计器双击时调用).
		/// </summary>
		public void Designer()
		{
			if (OnDesigner != null) OnDesigner(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString("SubPage: " + fPageName, this.Font, brush, this.BorderWidth + 2, this.BorderWidth + 2);
			}
		}

		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			base.DoPrint(printPage, printTop, bandTop);
			if (this.Page == null || this.Page.CurReport == null || fPageName == "") return;
			Page sub = this.Page.CurReport.Pages[fPageName];
			if (sub == null || sub == this.Page) return;
			int top = this.Top - bandTop + printTop;
			foreach (Control c in sub.Controls)
			{
				if (c is jalmeDorShape && !(c is SubPage) && c.Visible)
				{
					((jalmeDorShape)c).DoPrint(printPage, top, 0);
				}
			}
		}
	}
}
