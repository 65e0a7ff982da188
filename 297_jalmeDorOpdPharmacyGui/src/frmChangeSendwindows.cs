/*
 * Shows the patients queued at one dispensing window and moves the checked ones to another window
 * chosen from a drop-down. Load reads m_objMedStoreController and dtSendWindowsInfo, which neither
 * constructor sets, so both must be assigned before the form is shown. The grid is filled from
 * m_lngGetChangeWindowsInfoByid and the drop-down from the window table. The transfer button
 * collects the sid_int values of checked rows and passes them with the target window's
 * WINDOWID_CHR to m_lngUpdateSendwindowidBySid, then reloads the grid. The check column stores the
 * strings "True" and "False", not booleans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// frmChangeSendwindows 门诊病人转窗设置
    /// </summary>
    public partial class frmChangeSendwindows : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        /* 定义变量  */
        #region define
        //门诊药房主界面
        internal clsCtl_OPMedStoreWin m_objMedStoreController = null;
        //药房ID
        private string m_strMedStoreid;
        //发药窗口ID
        private string m_strSendwindowid;
        private string m_strMedStoreName;

        //核对窗口信息表
        internal DataTable dtSendWindowsInfo;
        #endregion


        /* 定义函数  */

        #region define

        /// <summary>
        /// 转窗构造函数
        /// </summary>
        public frmChangeSendwindows()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 转窗构造函数
        /// </summary>
        /// <param name="strMedStoreid">药房标识</param>
        /// <param name="strMedStoreName">药房名称</param>
        /// <param name="strSendwindowid">发药窗口ID</param>
        public frmChangeSendwindows(string strMedStoreid,string strMedStoreName, string strSendwindowid)
            : this()
        {
            // The store id and window id select the queue in m_mthSetDataSource; the name prefixes
            // the title.
            m_strMedStoreid = strMedStoreid;
            m_strSendwindowid = strSendwindowid;
            m_strMedStoreName = strMedStoreName;
            this.Text = m_strMedStoreName + "病人转窗设置";
        }

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void frmChangeSendwindows_Load(object sender, EventArgs e)
        {
            //禁止系统自动创建列
            m_dgvDetailInfo.AutoGenerateColumns = false;

            //设置DataSource
            m_mthSetDataSource();

            //加载下拉框
            m_mthAddItemsToComBox();
        }

        /// <summary>
        /// 设置DataSource
        /// </summary>
        private void m_mthSetDataSource()
        {
           
            DataTable dt = null;

            // A negative result leaves the grid and title as they were, so the user sees no error.
            long lngRes = m_objMedStoreController.m_lngGetChangeWindowsInfoByid(m_strMedStoreid, m_strSendwindowid, out dt);
            if (lngRes >= 0)
            {
                // Binding raises RowsAdded, which checks every row, so each reload starts with all
                // patients selected.
                m_dgvDetailInfo.DataSource = dt;
                // Example: store "A", current window text "2" and 12 rows give
                // "A病人转窗设置--当前窗口(2)病人总数：12".
                this.Text = string.Format("{0}病人转窗设置--当前窗口({1})病人总数：{2}", m_strMedStoreName, m_objMedStoreController.m_objViewer.cbWindows.Text, dt.Rows.Count.ToString());
            }
        }

        //添加组合框清单
        private void m_mthAddItemsToComBox()
        {
            // With a null or empty table the drop-down stays empty and SelectedIndex stays -1.
            if (dtSendWindowsInfo != null && dtSendWindowsInfo.Rows.Count > 0)
            {
                int COUNT = dtSendWindowsInfo.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < COUNT; i++)
                {
                    dr = dtSendWindowsInfo.Rows[i];
                    m_cboSendwindows.Items.Add(dr["windowname_vchr"]);
                }
                if (m_cboSendwindows.Items.Count > 0)
                    m_cboSendwindows.SelectedIndex = 0;
            }
        }
        #endregion


        /* 窗口方法 */
        #region Event

        /// <summary>
        /// 点击窗口关闭事件
        /// </summary>
        private void m_btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void frmChangeSendwindows_FormClosed(object sender, FormClosedEventArgs e)
        {
            //释放资源，回收内存
            base.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// 设置选择列点击表头全选
        /// </summary>
        private void m_dgvDetailInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (m_dgvDetailInfo.Rows.Count == 0) 
                    return;
                // The grid edits on enter, so the current cell is moved off the check column
                // before values are written to it.
                m_dgvDetailInfo.CurrentCell = m_dgvDetailInfo.Rows[0].Cells[1];
                // The header text holds the toggle state. "全选" checks all rows and switches to
                // "反选". Otherwise each row is inverted and the header goes back; e.g. True, False,
                // True becomes False, True, False.
                if (m_dgvDetailInfo.Columns[e.ColumnIndex].HeaderText.Trim() == "全选")
                {
                    m_dgvDetailInfo.Columns[e.ColumnIndex].HeaderText = "反选";
                    for (int i = 0; i < m_dgvDetailInfo.Rows.Count; i++)
                    {
                        m_dgvDetailInfo.Rows[i].Cells[0].Value = "True";
                        m_dgvDetailInfo.CurrentCell = m_dgvDetailInfo.Rows[i].Cells[1];
                    }
                }
                else
                {
                    m_dgvDetailInfo.Columns[e.ColumnIndex].HeaderText = "全选";
                    for (int i = 0; i < m_dgvDetailInfo.Rows.Count; i++)
                    {
                        // Relies on every check cell holding a value, which RowsAdded provides.
                        if (m_dgvDetailInfo.Rows[i].Cells[0].Value.ToString() == "True")
                        {
                            m_dgvDetailInfo.Rows[i].Cells[0].Value = "False";
                        }
                        else
                        {
                            m_dgvDetailInfo.Rows[i].Cells[0].Value = "True";
                        }
                        m_dgvDetailInfo.CurrentCell = m_dgvDetailInfo.Rows[i].Cells[1];
                    }
                }
            }
        }

        /// <summary>
        /// 每次添加行则全部选中
        /// </summary>
        private void m_dgvDetailInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Resets every row, not only the added ones, so any manual unchecking is lost whenever
            // rows are added.
            for (int i = 0; i < m_dgvDetailInfo.Rows.Count; i++)
            {
                m_dgvDetailInfo.Rows[i].Cells[0].Value = "True";
            }
        }

        private void m_dgvDetailInfo_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removing rows likewise re-checks all remaining rows.
            for (int i = 0; i < m_dgvDetailInfo.Rows.Count; i++)
            {
                m_dgvDetailInfo.Rows[i].Cells[0].Value = "True";
            }
        }

        private void m_btnChangeWindow_Click(object sender, EventArgs e)
        {
            //转窗目标必须是和当前窗口不同
            if (m_objMedStoreController.m_objViewer.cbWindows.Text.Trim() == m_cboSendwindows.Text.Trim())
            {
                MessageBox.Show("当前窗口和转窗的目标窗口相同，不允许转窗，请重新选择目标窗口！");
                m_cboSendwindows.Focus();
                // Sends F4 to open the drop-down so a different target can be picked at once.
                SendKeys.Send("{F4}");
                return;
            }
            
            //得到病人记录数
            int lngRow = m_dgvDetailInfo.Rows.Count;

            // Checks run in order: target differs from the current window, the queue is not empty,
            // and at least one row is checked.
            if (lngRow == 0)
            {
                MessageBox.Show("不存在任何需要转窗的病人队列！");
                return;
            }
            m_dgvDetailInfo.CurrentCell = m_dgvDetailInfo.Rows[0].Cells[1];
            //是否选择了病历记录
            for (int i = 0; i < lngRow; i++)
            {
                // The loop stops at the first checked row; e.g. three unchecked rows reach i = 2
                // and show the warning.
                if (m_dgvDetailInfo.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    break;
                }
                else
                {
                    if (i == (m_dgvDetailInfo.Rows.Count-1))
                    {
                        MessageBox.Show("请选择需要进行转窗设置的病人记录！");
                        return;
                    }
                }
            }

            //查找选中记录的序列号
            m_dgvDetailInfo.CurrentCell = m_dgvDetailInfo.Rows[0].Cells[1];
            List<Int64> lstsid = new List<Int64>();
            for (int i = 0; i < lngRow; i++)
            {
                if (m_dgvDetailInfo.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    // The sid comes from the hidden m_dgvtxtsid column bound to sid_int.
                    lstsid.Add(Convert.ToInt64(m_dgvDetailInfo.Rows[i].Cells["m_dgvtxtsid"].Value));
                }
            }

            //更新数据
            Int64 lngRes = -1;

            // Only a positive result counts as success; zero or a negative value shows the failure
            // message.
            lngRes = m_objMedStoreController.m_lngUpdateSendwindowidBySid(dtSendWindowsInfo.Rows[m_cboSendwindows.SelectedIndex]["WINDOWID_CHR"].ToString(),lstsid);
            if (lngRes > 0)
            {
                // Reloading before the message updates the grid and the patient count in the title
                // to exclude the moved patients.
                this.m_mthSetDataSource();
                MessageBox.Show("转窗成功！");
            }
            else
            {
                MessageBox.Show("转窗失败！");
            }
        }

        private void frmChangeSendwindows_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void m_cboSendwindows_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter only moves focus to the transfer button; it does not start the transfer.
                this.m_btnChangeWindow.Select();
            }
        }
        #endregion
    }
}
