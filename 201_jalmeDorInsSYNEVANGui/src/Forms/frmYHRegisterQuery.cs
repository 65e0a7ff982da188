// 优惠登记查询: 窗体按其控制器 clsCtl_YHRegisterQuery 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public partial class frmYHRegisterQuery : frmMDI_Child_Base
    {
        public frmYHRegisterQuery()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_YHRegisterQuery();
            objController.Set_GUI_Apperance(this);
        }
    }
}
