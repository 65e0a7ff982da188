// 国家标准编码对照: 窗体按其控制器 clsCtl_NationalStandard 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmNationalStandard : frmMDI_Child_Base
    {
        public frmNationalStandard()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_NationalStandard();
            objController.Set_GUI_Apperance(this);
        }
    }
}
