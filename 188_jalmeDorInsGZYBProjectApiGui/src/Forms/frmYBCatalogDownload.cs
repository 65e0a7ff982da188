// 医保目录下载: 窗体按其控制器 clsCtl_YBCatalogDownload 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmYBCatalogDownload : frmMDI_Child_Base
    {
        public frmYBCatalogDownload()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_YBCatalogDownload();
            objController.Set_GUI_Apperance(this);
        }
    }
}
