/*
 * Works as a modal picker for approved admission applications. The form passes querying, loading
 * and cell double-clicks to a controller it creates in CreateController. m_mthShow opens the form
 * as a dialog and, on OK, copies columns of SelectedRow into a clsBedApplyInfo_VO. SelectedRow
 * must be set before the dialog closes with OK.
 */
using System;
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// frmBedAppTobeAdmitted 住院预约申请待入院病人选择（已审核）
    /// </summary>
    public partial class frmBedAppTobeAdmitted : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region ctor
        /// <summary>
        /// frmBedAppTobeAdmitted 构造函数
        /// </summary>
        public frmBedAppTobeAdmitted()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 选中行
        /// </summary>
        public DataRow SelectedRow { get; set; }

        #region overrides
        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // The handlers below cast objController back to clsCtl_BedAppTobeAdmitted, so
            // assigning another type here would make them throw InvalidCastException.
            objController = new clsCtl_BedAppTobeAdmitted();
            objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region 业务方法
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_BedAppTobeAdmitted)objController).QueryData();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void frmBedAppTobeAdmitted_Load(object sender, EventArgs e)
        {
            ((clsCtl_BedAppTobeAdmitted)objController).Init();
        }

        /// <summary>
        /// The event args carry the clicked row and column indexes to the controller's SelectRow.
        /// </summary>
        private void dgvBedAppDatas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ((clsCtl_BedAppTobeAdmitted)objController).SelectRow(e);
        }

        public clsBedApplyInfo_VO m_mthShow()
        {
            // ShowDialog blocks until the form closes, and only an OK result builds a value
            // object.
            if (this.ShowDialog() == DialogResult.OK)
            {
                // SelectedRow must hold a row by now, and each column named below must exist in
                // that row's table.
                var rowData = SelectedRow;
                clsBedApplyInfo_VO objApplyVO = new clsBedApplyInfo_VO()
                {
                    m_strApplyId = rowData["applyid_chr"].ToString(),
                    m_strPatientCardNo = rowData["patientcard_chr"].ToString(),
                    m_strBirth = rowData["birthdat"].ToString(),
                    m_strIdCard = rowData["idcard"].ToString(),
                    m_strName = rowData["patientname"].ToString(),
                    m_strSex = rowData["sex_chr"].ToString(),
                    m_strTel = rowData["tel"].ToString(),
                    m_strDeptId = rowData["indeptid"].ToString(),
                    m_strDoctorId = rowData["opdoctorid"].ToString(),
                };
                return objApplyVO;
            }
            else
            {
                // Cancel or any other close result returns null, so callers must check for it.
                return null;
            }
           
        }
        #endregion
    }
}
