// 国家医保住院登记: 窗体按其控制器 clsCtl_IpdRegister 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmYBIpdRegister : frmMDI_Ixdelio_lorbeTo
    {
        public frmYBIpdRegister()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_IpdRegister();
            objController.Set_GUI_ApperanceEx(this);
        }
    }
}
