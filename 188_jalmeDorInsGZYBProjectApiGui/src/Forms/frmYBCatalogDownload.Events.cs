// frmYBCatalogDownload 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_YBCatalogDownload 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBCatalogDownload
    {
        private clsCtl_YBCatalogDownload Controller
        {
            get { return (clsCtl_YBCatalogDownload)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "目录下载", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthCatalogDownload();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "项目对照", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_mthItemCompare();
            flpButtons.Controls.Add(btn1);
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthInit();
            };
        }
    }
}
