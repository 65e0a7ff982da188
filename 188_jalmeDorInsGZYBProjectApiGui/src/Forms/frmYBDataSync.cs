// 医保数据同步: 窗体按其控制器 clsCtl_YBDataSync 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmYBDataSync : frmMDI_Child_Base
    {
        public frmYBDataSync()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_YBDataSync();
            objController.Set_GUI_Apperance(this);
        }
    }
}
