// 国家医保门诊结算: 窗体按其控制器 clsCtl_OpdYBCharge 所用的控件与成员写出(原窗体设计文件缺失).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmYBOpdCharge : frmMDI_Ixdelio_lorbeTo
    {
        public frmYBOpdCharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_OpdYBCharge();
            objController.Set_GUI_ApperanceEx(this);
        }
    }
}
