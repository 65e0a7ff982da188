// 准备报表时显示的进度窗口. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Drawing;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report.UI
#else
namespace talvaNex.UI
#endif
{
	/// <summary>
	/// "正在准备报表": 显示已生成的页数; 取消时设置报表的 CancelPrepareReport.
	/// </summary>
	public class PrepareReportForm : Form
	{
		private Report fReport = null;
		private Label lblInfo = new Label();
		private Button btnCancel = new Button();

		public PrepareReportForm(Report report)
		{
			fReport = report;
			this.Text = "报表";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.ClientSize = new Size(280, 90);
			lblInfo.Text = "正在准备报表...";
			lblInfo.SetBounds(12, 14, 256, 24);
			btnCancel.Text = "取消";
			btnCancel.SetBounds(102, 52, 75, 25);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			this.Controls.Add(lblInfo);
			this.Controls.Add(btnCancel);
			if (fReport != null)
				fReport.OnCreatePage += new CreatePageEventHandler(Report_OnCreatePage);
		}

		private void Report_OnCreatePage(Page page, int index)
		{
			lblInfo.Text = "正在准备报表... 第 " + index.ToString() + " 页";
			lblInfo.Refresh();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (fReport != null) fReport.CancelPrepareReport = true;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && fReport != null)
			{
				fReport.OnCreatePage -= new CreatePageEventHandler(Report_OnCreatePage);
				fReport = null;
			}
			base.Dispose(disposing);
		}
	}
}
