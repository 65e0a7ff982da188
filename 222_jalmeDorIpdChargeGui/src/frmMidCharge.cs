using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 中途结算: 194 医保住院管理的“医保收费”(clsCtl_IpdManage.m_mthYBCharge) 按名字从 Ipd.Charge.Gui.dll 打开它, 它不在树的任何文件中;
    /// 同出院结算的病人查找与费用/预交金界面, 结算在院病人未结的费用而不出院(clsCtl_MidCharge)
    /// </summary>
    public class frmMidCharge : frmLeaveCharge
    {
        public frmMidCharge()
        {
            this.Text = "中途结算";
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_MidCharge();
            objController.Set_GUI_Apperance(this);
        }
    }
}
