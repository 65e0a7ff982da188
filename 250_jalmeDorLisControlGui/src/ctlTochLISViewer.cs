/*
 * A card number typed or swiped into the card box is padded and handed to the controller created
 * on Load. Selecting a row in the left grid copies that row's patient name and card number into
 * the toolbar and asks the result viewer to show the results for the row's application number. The
 * Previous and Next buttons move the grid selection by one row and then call the selection handler
 * directly. The Enter handler uses the controller, which exists only after Load has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PinkieControls;
using jalmeDor.Base.Control;

namespace jalmeDor.Lis.Control.Gui
{
    /// <summary>
    /// 查看由功能编码数据库导入的LIS结果单界面
    /// </summary>
    public partial class ctlTochLISViewer : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 病人卡号
        /// </summary>
        private string m_strCardNo;
        /// <summary>
        /// 控制类
        /// </summary>
        private clsCtl_TochLisViewer m_objController;

        /// <summary>
        /// 卡编码数据
        /// </summary>
        public string M_strCardNo
        {
            get
            {
                return m_strCardNo;
            }
            set
            {
                m_strCardNo = value;
                // Setting the property only changes the text shown in the box. It does not run the
                // lookup, which happens only when Enter is pressed in the box.
                this.txtCardID.Text = this.m_strCardNo;
            }
        }

        #region 窗体事件

        /// <summary>
        /// 构造方法
        /// </summary>
        public ctlTochLISViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进入该卡的数据结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string strCardNo = this.txtCardID.Text.Trim();
                if (string.IsNullOrEmpty(strCardNo))
                {
                    // Blank or whitespace-only input keeps the focus in the box and does nothing
                    // else.
                    this.txtCardID.Focus();
                    return;
                }

                //格式化卡号
                strCardNo = strCardNo.PadLeft(10, '0');

                // The trimmed input has been left-padded with zeros to 10 characters, so "12345"
                // becomes "0000012345". It is written back so the box shows the exact number sent
                // to the controller.
                this.txtCardID.Text = strCardNo;

                // This relies on m_objController, which is assigned in ctlTochLISViewer_Load.
                this.m_objController.m_mthShowData(strCardNo);
            }
        }

        /// <summary>
        /// 选中项发生改变时显示相应数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvInvoList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.m_dgvInvoList.CurrentRow == null)
            {
                // With no current row, for example after the grid is emptied, the result view is
                // cleared instead of keeping the previous patient's results.
                this.m_tabResultView.m_mthClearResult();
                return;
            }

            //申请单号
            string strAppID = this.m_dgvInvoList.CurrentRow.Cells["colAppID"].Value.ToString().Trim();
            //病人姓名
            string strName = this.m_dgvInvoList.CurrentRow.Cells["colPatientName"].Value.ToString().Trim();
            //诊疗卡号
            string strCardNo = this.m_dgvInvoList.CurrentRow.Cells["colPatientCard"].Value.ToString().Trim();

            // The three values come from the hidden columns colAppID, colPatientName and
            // colPatientCard of the current row.
            this.m_txtCardNo.Text = strCardNo;
            this.m_txtPatName.Text = strName;
            this.m_tabResultView.m_mthShowResult(strAppID);
        }

        /// <summary>
        /// 结果栏伸缩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsbVisible_Click(object sender, EventArgs e)
        {
            // ControlToHide is ctlGradientPanel1, the left list panel. The branch is chosen from
            // its visibility before toggling, so the new text and image describe what the next
            // click will do.
            if (this.m_colSplitter.ControlToHide.Visible)
            {
                this.m_colSplitter.ToggleState();
                this.m_tsbVisible.Image = global::jalmeDor.Lis.Control.Gui.Properties.Resources.ChangePanel1;
                this.m_tsbVisible.Text = "展开";
                this.m_tsbVisible.ToolTipText = "显示左边列表";
            }
            else
            {
                this.m_colSplitter.ToggleState();
                this.m_tsbVisible.Image = global::jalmeDor.Lis.Control.Gui.Properties.Resources.ChangePanel2;
                this.m_tsbVisible.Text = "隐藏";
                this.m_tsbVisible.ToolTipText = "隐藏左边列表";
            }
        }

        /// <summary>
        /// 如果卡号为空，则进行刷新获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardID_Leave(object sender, EventArgs e)
        {
            // Leaving the box while it is empty pulls the focus back, so the next card entry lands
            // there.
            if (string.IsNullOrEmpty(this.txtCardID.Text.Trim()))
            {
                this.txtCardID.Focus();
            }
        }

        /// <summary>
        /// 移动到上一条数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsbPrevious_Click(object sender, EventArgs e)
        {
            if (this.m_dgvInvoList.SelectedRows.Count > 0)
            {
                int intIndex = this.m_dgvInvoList.SelectedRows[0].Index;
                // On the first row a message is shown and the selection stays where it is.
                if (intIndex == 0)
                {
                    MessageBox.Show("已经到达第一条记录", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                intIndex -= 1;
                // Setting CurrentCell moves CurrentRow to the new row. The explicit handler call
                // then reads that row and refreshes the toolbar and results.
                this.m_dgvInvoList.CurrentCell = this.m_dgvInvoList.Rows[intIndex].Cells[0];
                this.m_dgvInvoList.Rows[intIndex].Selected = true;
                this.m_dgvInvoList_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// 移动到下一条数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsbNext_Click(object sender, EventArgs e)
        {
            if (this.m_dgvInvoList.SelectedRows.Count > 0)
            {
                int intIndex = this.m_dgvInvoList.SelectedRows[0].Index;
                // The last index is Rows.Count - 1. With 5 rows, index 4 shows the message and
                // stops.
                if (intIndex == this.m_dgvInvoList.Rows.Count - 1)
                {
                    MessageBox.Show("已经到达最后一条记录", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                intIndex += 1;
                this.m_dgvInvoList.CurrentCell = this.m_dgvInvoList.Rows[intIndex].Cells[0];
                this.m_dgvInvoList.Rows[intIndex].Selected = true;
                this.m_dgvInvoList_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlTochLISViewer_Load(object sender, EventArgs e)
        {
            // The controller receives this control as its argument and is created here, so it
            // exists only once Load has fired.
            this.m_objController = new clsCtl_TochLisViewer(this);
            this.txtCardID.Focus();
        }
        #endregion


        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsbClose_Click(object sender, EventArgs e)
        {
            // FindForm returns the hosting form, so the whole form closes, not just this control.
            this.FindForm().Close();
        }
    }
}
