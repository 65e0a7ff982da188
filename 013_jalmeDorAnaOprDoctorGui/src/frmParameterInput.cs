/*
 * Shows a bound parameter table in a grid and collects a time from a picker hosted in the tool
 * strip. A caller fills the grid through m_mthInitParameter. On OK, the pending cell edit is
 * committed, the InputAccpeted delegate is invoked, every value cell is cleared and a short saved
 * message is shown for about one second. Each time the form is entered, the picker is reset to the
 * system time.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 类描述：参数录入
    /// </summary>
    public partial class frmParameterInput : jalmeDor.Ana.Control.Docking.DockContent
    {
        #region 构造函数

        public frmParameterInput()
        {
            InitializeComponent();
        }

        #endregion 构造函数

        #region 窗体事件

        /// <summary>
        /// 功能描述：初始化时填充
        /// 输入参数:
        ///    sender: 对象
        ///    e：事件参数
        /// 返回值:无
        /// </summary>
        private void frmAnaParameter_Load(object sender, EventArgs e)
        {
            // Index 1 places the picker right after the time label and before the separator, which
            // moves it off the form surface into the strip.
            this.m_ctlMainStrip.Items.Insert(1,new ToolStripControlHost(this.m_dtpDate));
        }

        public void m_mthInitParameter(DataTable dtValue)
        {
            // With AllowNew off, the grid shows no blank new row, so Rows holds only table rows
            // and the row-0 check below means the table is not empty.
            dtValue.DefaultView.AllowNew = false;
            this.m_dgvParameterList.DataSource = dtValue; 
            this.m_dgvParameterList.EditMode = DataGridViewEditMode.EditOnEnter;
            if (m_dgvParameterList.Rows.Count > 0)
            {
                // With EditOnEnter, editing of the first row's value cell starts as soon as it
                // gets focus; the guard avoids indexing row 0 of an empty grid.
                m_dgvParameterList.CurrentCell = m_dgvParameterList["paravalue", 0];
            }
        }

        /// <summary>
        /// 功能描述：取得用户当前输入的项目执行时间
        /// 输入参数:
        ///    p_strUserInputTime:out,返回用户输入的时间
        /// 返回值:操作是否成功标志
        ///     > 0 成功
        ///     <= 0 失败
        /// </summary>
        private long m_lngGetUserInputTime(out string p_strUserInputTime)
        {
            // The picker shows only the time, but Value still carries a date, so the string
            // includes both.
            p_strUserInputTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            return 1;
        }
        
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            string p_strUserInputTime;
            //获取用户输入的执行时间
            long l_lngRtn = m_lngGetUserInputTime(out p_strUserInputTime);
            if (l_lngRtn <= 0)
                return;
         
            //让 FrmMain 接收
            this.m_dgvParameterList.EndEdit();
            // EndEdit above commits the cell still being typed, so the handler reads the final
            // value; the handler gets null for both sender and args.
            if (InputAccpeted != null)
            {
                InputAccpeted(null, null);
            }
            this.m_ctlMainStrip.Focus();
         
            foreach (DataGridViewRow row in m_dgvParameterList.Rows)
            {
                row.Cells["paravalue"].Value = "";
            }
            m_mthShowToolTip("保存完毕!");
        }

  
      
        /// <summary>
        /// Only digits 0 to 9 and backspace (char 8) get through; every other key is marked handled
        /// and dropped.
        /// </summary>
        private void m_txtDrugTimeHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            //实例化一个bool值
            bool judge = true;
            //写一个for循环，确保输入为1位或两位的数字组合
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString())
                {
                    judge = false;
                    break;
                }
            }
            //如果按下退格键，Handled设置为false
            if (e.KeyChar == Convert.ToChar(8))
                return;
            //接受除退格键和数字以外的输入 
            if (e.KeyChar.ToString() != Keys.Back.ToString())
                e.Handled = judge;
        }
       
        
        #endregion 辅助处理

        private void frmAnaParameter_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    break;
            }
        }

        /// <summary>
        /// Enter runs the same path as clicking OK.
        /// </summary>
        private void m_txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_cmdOK_Click(null, null);
            }
        }

        /// <summary>
        /// Turning the timer off on its first tick makes it one-shot, hiding the label 1000 ms
        /// after it was shown.
        /// </summary>
        private void timToolTip_Tick(object sender, EventArgs e)
        {
            m_lblToolTip.Visible = false;
            timToolTip.Enabled = false;
        }

        private void m_mthShowToolTip(string strMessage)
        {
            m_lblToolTip.Text = strMessage;
            m_lblToolTip.Visible = true;
            timToolTip.Enabled = true;
        }

        /// <summary>
        /// Any time set before the form lost focus is overwritten here.
        /// </summary>
        private void frmParameterInput_Enter(object sender, EventArgs e)
        {
            this.m_dtpDate.Value = jalmeDor.Ana.Base.CommonInfo.clsSystemTime.m_dtmNow;
        }
    }
}
