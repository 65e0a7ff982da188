/*
 * Looks up a patient and prints their clinical path. The user types an inpatient number; leaving
 * the box or pressing Enter makes clsCtl_CpReport run InitData. Picking an admission date maps the
 * selected text through the controller's dicRegister to a register id, which is stored on the
 * controller. The print button then hands printing to m_mthCpReportPrint, which works from the
 * controller's state.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmCpReportPrint : frmMDI_Child_Base
    {
        /// <summary>
        /// 临床路径打印类型
        /// </summary>
        public int m_intType;

        /// <summary>
        /// This is set in CreateController. Every handler below depends on it.
        /// </summary>
        private clsCtl_CpReport m_objController = null;


        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public frmCpReportPrint()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="p_strRegisterID">主索引</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_strInpatientDate">入院日期</param>
        /// <param name="p_strCpName">临床路径名称</param>
        public frmCpReportPrint(string p_strRegisterID, string p_strInPatientID, string p_strInpatientDate, string p_strCpName)
            : base()
        {
            this.InitializeComponent();
        }
        #endregion
        public override void CreateController()
        {
            this.m_objController = new clsCtl_CpReport();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCpReportPrint();
        }

        private void frmCpReportPrint_Load(object sender, EventArgs e)
        {
            // Putting the cursor in the inpatient number box means the user can start typing the
            // number at once.
            this.m_txtInpatientID.Focus();
        }

        private void m_txtInpatientID_Leave(object sender, EventArgs e)
        {
            // Enter also triggers InitData, so pressing Enter and then leaving the box runs the
            // lookup twice.
            m_objController.InitData();
        }

        private void ctlTxtCpList_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {

        }

        private void m_txtInpatientID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_objController.InitData();
            }
        }

        private void m_cboInpatientDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the id first means a date with no match leaves it empty instead of keeping
            // the previous patient's id.
            this.m_objController.m_strRegisterId = "";
            if (this.m_objController.dicRegister != null && this.m_objController.dicRegister.Count > 0)
            {
                // The keys of dicRegister are the displayed date texts, so the selected item's
                // text is used directly as the key.
                string strTemp = this.m_cboInpatientDate.SelectedItem.ToString();
                if (this.m_objController.dicRegister.ContainsKey(strTemp))
                {
                    this.m_objController.m_strRegisterId = this.m_objController.dicRegister[strTemp].ToString();
                }
            }
        }

    }
}
