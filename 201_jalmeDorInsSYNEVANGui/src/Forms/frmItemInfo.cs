// 项目信息: 窗体按其控制器 clsCtl_ItemInfo 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public partial class frmItemInfo : frmMDI_Ixdelio_lorbeTo
    {
        public frmItemInfo()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_ItemInfo();
            objController.Set_GUI_ApperanceEx(this);
        }
    }
}
