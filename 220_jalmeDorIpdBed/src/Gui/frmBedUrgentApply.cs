using System;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 门诊床位申请(紧急预约): 新增申请, 或从预约列表打开一条申请删除
    /// </summary>
    public partial class frmBedUrgentApply : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        public frmBedUrgentApply()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_BedUrgenApply();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        /// <summary>
        /// 打开已有的申请 (在 ShowDialog 之前调用)
        /// </summary>
        internal void EditApplyInfo(clsBedApplyInfo_VO info, bool isDelete)
        {
            ((clsCtl_BedUrgenApply)this.objController).EditApplyInfo(info, isDelete);
        }

        private void frmBedUrgentApply_Load(object sender, EventArgs e)
        {
            ((clsCtl_BedUrgenApply)this.objController).Init();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedUrgenApply)this.objController).Save();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 身份证号回车: 带出性别和出生日期
        /// </summary>
        private void txtIDCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ((clsCtl_BedUrgenApply)this.objController).IDCardCheck();
            }
        }
    }
}
