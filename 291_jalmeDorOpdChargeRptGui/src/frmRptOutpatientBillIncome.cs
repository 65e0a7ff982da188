/*
 * Drives the outpatient charge-category report window. On load it backdates the begin pickers by
 * one month, initialises the controller and fills the department picker. The query button checks
 * the department choice, records the chosen report type and hands off to the controller's
 * m_mthQuery. The two date check boxes clear each other, so only one pair of date pickers is
 * enabled at a time. Both load and query cast objController to clsCtl_RptOutpatientBillIncome, so
 * CreateController must keep creating that type.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 门诊费用类别核算报表窗口
    /// </summary>
    public partial class frmRptOutpatientBillIncome : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        #region 参数

        /// <summary>
        /// Stays -1 until the first query, then holds the report-type combo's SelectedIndex: 0 for
        /// execution-department accounting, 1 for ordering-department accounting.
        /// </summary>
        internal int m_intReportIndex = -1;
        /// <summary>
        /// Set by m_mthShow from the menu parameter.
        /// </summary>
        internal string m_strReportID = string.Empty;
        internal bool m_blnParam1152 = false;


        #endregion

        #region  属性
        public DateTime BeginDate
        {
            // Formats the picker value to a string and parses it back, which truncates it to
            // midnight. A pick of 15:30 on a given day yields 00:00:00 on that day.
            get { return Convert.ToDateTime(m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd 00:00:00")); }
            set { m_dateTimePickerBegin.Value = value; }
        }
        public DateTime EndDate
        {
            // Keeps the time of day but drops anything below whole seconds.
            get { return Convert.ToDateTime(m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd HH:mm:ss")); }
            set { m_dateTimePickerEnd.Value = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 门诊费用类别核算报表窗口
        /// </summary>
        public frmRptOutpatientBillIncome()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法

        public override void CreateController()
        {
            objController = new jalmeDor.Opd.Charge.Rpt.Gui.clsCtl_RptOutpatientBillIncome();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 打开窗口
        /// </summary>
        /// <param name="p_strParmVal">菜单参数</param>
        public void m_mthShow(string p_strParmVal)
        {
            // Stored even when empty; in that case a message is shown and the form stays hidden.
            m_strReportID = p_strParmVal;
            if (string.IsNullOrEmpty(m_strReportID))
            {
                System.Windows.Forms.MessageBox.Show(this, "\r\n打开参数不能为空！", "云HIS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                base.Show();
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmRptInHisBillIncome_Load(object sender, EventArgs e)
        {
            // The chained assignment sets both begin pickers to one month ago. The end pickers
            // keep their default value.
            m_dateTimePickerPBegin.Value = m_dateTimePickerBegin.Value = DateTime.Now.AddMonths(-1);
            ((clsCtl_RptOutpatientBillIncome)objController).m_mthInit();
            this.m_mthBindDeptData();
        }
        /// <summary>
        /// 绑定科室数据
        /// </summary>
        private void m_mthBindDeptData()
        {
            DataTable dtDept = null;
            jalmeDor.Opd.Base.Gui.clsOpdBase objOpdBase = new Opd.Base.Gui.clsOpdBase();
            // dtDept is passed by ref and can still be null afterwards.
            objOpdBase.m_lngGetOpDept(this.LoginInfo.m_strHjalririaId, ref dtDept);
            System.Data.DataRow objNew;
            // The 全院 row is added only when departments were returned. With an empty table,
            // whole-hjalriria cannot be picked.
            if (dtDept != null&&dtDept.Rows.Count>0)
            {
                objNew = dtDept.NewRow();
                // The empty id is what lets btnQuery_Click accept this row despite its blank
                // SelectedValue.
                objNew["deptid_chr"] = "";
                objNew["code_vchr"] = "0000000";
                objNew["deptname_vchr"] = "全院";
                objNew["pycode_chr"] = "QY";
                dtDept.Rows.InsertAt(objNew, 0);
            }

            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] objHead = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[4];
            // The id column gets width 0 but remains the ValueMember below.
            objHead[0] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
            objHead[1] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
            objHead[2] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
            objHead[3] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);


            txtDept.Columns.AddRange(objHead);
            txtDept.ValueMember = "deptid_chr";
            txtDept.DisplayMember = "deptname_vchr";
            txtDept.DataSource = dtDept;
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Rejects a missing department unless the displayed text is the whole-hospital row,
            // whose id is empty.
            if (this.txtDept.SelectedValue == "" && this.txtDept.SelectedText != "全院")
            {
                clsMessageBox.Show("请选择一个统计科室!");
                this.txtDept.Focus();
                return;
            }

            // Captured before m_mthQuery runs, so the index reflects the combo's selection at
            // click time.
            m_intReportIndex = m_ctlSelectReportType.SelectedIndex;
            ((clsCtl_RptOutpatientBillIncome)objController).m_mthQuery();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox objSour = sender as CheckBox;
            m_dateTimePickerEnd.Enabled = m_dateTimePickerBegin.Enabled = objSour.Checked;
            // Unchecking m_CbCharge checks m_CbPatienCharge. Its handler then sets
            // m_CbCharge.Checked to false, which is already its value, so no further event fires
            // and the toggle stops.
            m_CbPatienCharge.Checked = !objSour.Checked;//两个日期条件不能交替查，需排斥
        }

        private void m_CbPatienCharge_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox objSour = sender as CheckBox;
            m_dateTimePickerPBegin.Enabled = m_dateTimePickerPEnd.Enabled = objSour.Checked;
            m_CbCharge.Checked = !objSour.Checked;
        }

        private void cmbInhosStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objSour = sender as ComboBox;
            // While the patient-settlement date is in use, any status other than index 1 is reset
            // to 1 after the message.
            if (m_CbPatienCharge.Checked && objSour.SelectedIndex != 1)
            {
                MessageBox.Show("按病人结算时间查询时在院状态条件只能为离院", "iCare提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                objSour.SelectedIndex = 1;
            }
        }
        #endregion
    }
}
