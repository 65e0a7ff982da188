/*
 * Windows Forms screen for bed appointments that holds no logic of its own. CreateController
 * installs a clsCtl_BedAppointment and hands it this form through Set_GUI_Apperance. Each event
 * handler below then casts objController back to that type and forwards the event to one
 * controller method. Every handler therefore depends on CreateController having run first; if
 * objController is unset or holds another type, the cast or the call fails.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Bed.Gui
{
    public partial class frmBedAppointment : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmBedAppointment()
        {
            // Builds the controls and wires the handlers named in the designer part; the 60000 ms
            // timer is created here but not enabled, so it ticks only once something starts it.
            InitializeComponent();
        }

        public override void CreateController()
        {
            // Any earlier controller is replaced, and the new one is then given this form so it
            // can work with its controls.
            this.objController = new clsCtl_BedAppointment();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Initialization waits for Load instead of the constructor, so the window handle and all
        /// child controls already exist when Init runs.
        /// </summary>
        private void frmBedAppointment_Load(object sender, EventArgs e)
        {

            ((clsCtl_BedAppointment)this.objController).Init();
        }
      

        /// <summary>
        /// The handler reads no filter values itself; the controller does all of the reloading.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //重新加载数据
            ((clsCtl_BedAppointment)this.objController).QueryData();
        }

        //定时器刷新  
        private void bedUnUsedtimer_Tick(object sender, EventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).GetBedUnUsedCount();


        }

        /// <summary>
        /// 科室空床信息检索
        /// </summary>

        private void txtDeptFilter_TextChanged(object sender, EventArgs e)
        {
           ((clsCtl_BedAppointment)this.objController).DeptFilter();
        }
        /// <summary>
        /// 紧急预约添加
        /// </summary>


        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
           ((clsCtl_BedAppointment)this.objController).BedUrgenApply();
        }


        /// <summary>
        /// SelectedValueChanged also fires when the selection is changed from code, not only by the
        /// user.
        /// </summary>
        private void cboStatus_SelectedValueChanged(object sender, EventArgs e)
        {
           ((clsCtl_BedAppointment)this.objController).StatusValueChanged();
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void btnComfirm_Click(object sender, EventArgs e)
        {

            ((clsCtl_BedAppointment)this.objController).ApplyComfirm("1");
        }        

        /// <summary>
        /// 退审
        /// </summary>
        private void btnCancelComfirm_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).ApplyComfirm("0");
        }

        private void cboPatient_SelectedValueChanged(object sender, EventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).PatientTypeValueChanged();
        }

        //刷新空床信息
        private void btnRefreshBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).RefreshBedUnUsedNumber();
        }

       

        private void btnNoBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).BedLessApply();
        }

        /// <summary>
        /// Runs for every row each time the grid repaints, so the controller's RowPostPaint is
        /// called often.
        /// </summary>
        private void dgvBedAppDatas_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).RowPostPaint(e);
        }

        //选中行获取状态——可用做撤销审核
        private void dgvBedAppDatas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).CheckBedAppData(e);
        }

      

        /// <summary>
        /// The event args are passed on so the controller can tell which row was hit; a header
        /// double-click arrives with RowIndex -1.
        /// </summary>
        private void dgvUnUsedBed_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).BedUnUsedDataGridViewDoubleClick(e);
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).PrintUrgentApply();
        }

        private void dgvBedAppDatas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ((clsCtl_BedAppointment)this.objController).EditApply(e);
        }
    }


}
