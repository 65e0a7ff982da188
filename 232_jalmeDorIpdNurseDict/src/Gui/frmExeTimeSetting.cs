/*
 * Edits the execution times of usages under an execution frequency, with the work of loading,
 * filtering, tracking changed rows and saving handed to the controller, cast to
 * clsCtl_ExeTimeSetting in every handler. On load the grid is set to use only its designer
 * columns, the frequency list is filled, and then the viewer is initialized. Picking a frequency
 * stores its ID in m_strFreqID before the grid is reloaded. The show-all check box is the single
 * place where filtering is applied; search and refresh reach it by changing its state.
 * SelectionChanged is detached while rows are reloaded, and edits in the time column are filtered
 * per keystroke and then validated.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    public partial class frmExeTimeSetting : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal string m_strFreqID = "";
        internal string m_strUsageID = "";
        /// <summary>
        /// Holds the time cell's value from when editing began; CellEndEdit compares the new value
        /// against it and writes it back when the input is rejected.
        /// </summary>
        internal string m_strExeTime = "";

        public frmExeTimeSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every handler casts objController to clsCtl_ExeTimeSetting, so assigning another
        /// controller type here makes those casts throw InvalidCastException.
        /// </summary>
        public override void CreateController()
        {
            base.CreateController();

            //创建Controller. 包括对Service的创建.
            objController = new clsCtl_ExeTimeSetting();

            //指定Controller如何控制本窗体.中间的转换工作由Base类自动完成.
            objController.Set_GUI_Apperance(this);
        }

        private    void frmExeTimeSetting_Load(object sender, EventArgs e)
        {
            // Turned off before any data is loaded, so only the four designer columns show, bound
            // through their DataPropertyName values.
            m_dtgExeTime.AutoGenerateColumns = false;
            m_mthShowExecuteFreq();
            ((clsCtl_ExeTimeSetting)objController).m_mthInitializeViewer();
        }

        /// <summary>
        /// 装载执行时间
        /// </summary>
        private void m_mthShowExecuteFreq()
        {
            ((clsCtl_ExeTimeSetting)objController).m_mthShowExecuteFreq();
        }

        private void m_lstExecuteFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            //防止数据行初始化时触发SelectionChanged
            m_dtgExeTime.SelectionChanged -= new EventHandler(m_dtgExeTime_SelectionChanged);

            // The ID is stored before the reload is called, so the reload sees the newly chosen
            // frequency.
            m_strFreqID = m_lstExecuteFreq.SelectedValue.ToString();
            ((clsCtl_ExeTimeSetting)objController).m_mthShowUsageExecuteTime();

            m_dtgExeTime.SelectionChanged += new EventHandler(m_dtgExeTime_SelectionChanged);
        }

        private void m_chkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the filter is cleared to state "全部" with an empty name; when
            // unchecked, the current state choice and name text are applied.
            if (m_chkShowAll.Checked == true)
            {
                ((clsCtl_ExeTimeSetting)objController).m_mthExeTimeSettingFilter("全部", "");
            }
            else
            {
                ((clsCtl_ExeTimeSetting)objController).m_mthExeTimeSettingFilter(m_cboStateFilter.SelectedValue.ToString(), m_txtUsageFilter.Text.ToString());
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_ExeTimeSetting)objController).m_mthSaveExeTimeSetting();
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdReset_Click(object sender, EventArgs e)
        {
            //防止数据行初始化时触发SelectionChanged
            m_dtgExeTime.SelectionChanged -= new EventHandler(m_dtgExeTime_SelectionChanged);

            // If the box is already checked, the grid is reloaded directly; otherwise setting
            // Checked raises CheckedChanged, which applies the "全部" filter rather than a reload.
            if (m_chkShowAll.Checked)
            {
                ((clsCtl_ExeTimeSetting)objController).m_mthShowUsageExecuteTime();
            }
            else
            {
                m_chkShowAll.Checked = true;
            }
            m_dtgExeTime.SelectionChanged += new EventHandler(m_dtgExeTime_SelectionChanged);
        }

        private void m_cmdSearch_Click(object sender, EventArgs e)
        {
            m_dtgExeTime.SelectionChanged -= new EventHandler(m_dtgExeTime_SelectionChanged);

            // Both filters empty means show all. If the box is checked, unchecking it raises
            // CheckedChanged with the filters. If it is already unchecked, setting it would raise
            // no event, so the handler is called directly.
            if ((m_txtUsageFilter.Text == "") && (m_cboStateFilter.SelectedValue.ToString() == "全部"))
            {
                m_chkShowAll.Checked = true;
            }
            else if (m_chkShowAll.Checked == true)
            {
                m_chkShowAll.Checked = false;
            }
            else
            {
                m_chkShowAll_CheckedChanged(sender, e);
            }

            m_dtgExeTime.SelectionChanged += new EventHandler(m_dtgExeTime_SelectionChanged);
        }

        private void frmExeTimeSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so these keys reach the form before its child
            // controls.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    m_cmdSave_Click(sender, new EventArgs());
                    break;
                case Keys.F3:
                    m_cmdSearch_Click(sender, new EventArgs());
                    break;
                case Keys.F5:
                    m_cmdReset_Click(sender, new EventArgs());
                    break;
                case Keys.Escape:
                    m_cmdCancel_Click(sender, new EventArgs());
                    break;
            }
        }

        private void m_dtgExeTime_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //获取修改前的时间值
            if (e.ColumnIndex == 3)
            {
                // Column 3 is cmnExeTime, the fourth column added in the designer.
                m_strExeTime = m_dtgExeTime.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }
        }

        /// <summary>
        /// 校检数字和":"的正确性，修改该用法的数据行状态
        /// </summary>
        private void m_dtgExeTime_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                //获取修改后的用法执行时间
                string strExeTime = m_dtgExeTime.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // An unchanged value skips both validation and the row-state update.
                if (m_strExeTime == strExeTime)
                {//修改前后的时间值相同
                    return;
                }

                //获取验证执行时间是否正确的正则表达式
                Regex oReg = new Regex(@"^(((([0-1]?[0-9])|(2[0-3])):([0-5][0-9]);)*(([0-1]?[0-9])|(2[0-3])):([0-5][0-9])[;]?)$");
                // Accepts one or more times of the form H:MM or HH:MM, with hours 0–23, joined by
                // ';' and allowing a trailing ';'. For example, "8:00;14:30;" matches, while
                // "24:00" and "8:0" do not. An empty value is also accepted.
                if (strExeTime == "" || oReg.IsMatch(strExeTime))
                {//时间值为空或验证正确
                    // The usage ID is read from the hidden cmnUsageID column by name.
                    string strUsageID = m_dtgExeTime.Rows[e.RowIndex].Cells["cmnUsageID"].Value.ToString();
                    ((clsCtl_ExeTimeSetting)objController).m_mthUpdateRowState(strUsageID);
                }
                else
                {
                    MessageBox.Show("输入格式错误!", "提示", MessageBoxButtons.OK);
                    //回退为上一次的值
                    m_dtgExeTime.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = m_strExeTime;
                }
            }
        }

        private void m_dtgExeTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Tab is turned into Enter to commit the edit, and Left and Right are swallowed so
                // the cursor does not leave the time column.
                SendKeys.Send("{Enter}");
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 光标定在[执行时间]列
        /// </summary>
        private void m_dtgExeTime_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell oCurCell = m_dtgExeTime.CurrentCell;
            if (oCurCell != null && oCurCell.ColumnIndex != 3)
            {
                // Moves the cursor to the time column of the same row.
                m_dtgExeTime.CurrentCell = m_dtgExeTime.Rows[oCurCell.RowIndex].Cells[3];
            }
        }

        /// <summary>
        /// 屏蔽非法字符
        /// </summary>
        private void m_dtgExeTime_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //元素是TextBox
            DataGridViewTextBoxEditingControl oTextBox = (DataGridViewTextBoxEditingControl)e.Control;
            oTextBox.KeyPress += delegate(object sender1, KeyPressEventArgs e1)
            {
                if (m_dtgExeTime.CurrentCell.ColumnIndex == 3)
                {//当前列为[执行时间列]
                    // Lets through digits, ';', ':' and control characters such as backspace and
                    // Enter; any other key is marked handled and dropped.
                    if (!char.IsNumber(e1.KeyChar) && e1.KeyChar != ';' && e1.KeyChar != ':'//输入的不是数字和[;][:]
                        && !char.IsControl(e1.KeyChar) && e1.KeyChar != '\b' && e1.KeyChar != '\r')//插入的不是控制字符和回车
                    {
                        e1.Handled = true;
                    }
                }
            };
        }
    }
}
