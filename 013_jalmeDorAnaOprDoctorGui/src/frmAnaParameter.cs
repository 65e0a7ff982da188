/*
 * A parameter-entry dialog that binds a grid to an equipment parameter table and saves entries for
 * the time chosen in the picker. On OK, the time is read from the picker and passed to the parent
 * record form for a check. If the check passes, the domain object saves it, a short message is
 * shown, and the picker is advanced for the next entry. The OK path calls into m_frmPartent, which
 * only the constructors that take a parent set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using PinkieControls;
using jalmeDor.Ana.Base.CommonInfo;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Summary description for frmAnaParameter.
    /// </summary>
    public partial class frmAnaParameter : System.Windows.Forms.Form
    {
        #region 全局变量定义区
        // 父
        public frmAnaesthesiaRecord m_frmPartent;
        // 业务类
        private clsAnaParameterDomain m_objDomain;
        // 字符串变量，记录前次对应的值
        private string m_strText = "";
        #endregion
        #region 属性;
        public static int m_dtmShowTime
        {
            get;
            set;
        }
        #endregion 属性;
        #region 构造函数
        public frmAnaParameter()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();

            // Created after InitializeComponent, so the form's controls already exist when the
            // domain object receives this form.
            m_objDomain = new clsAnaParameterDomain(this);
        }
        public frmAnaParameter(frmAnaesthesiaRecord p_frmPartent, string p_strText)
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();

            m_frmPartent = p_frmPartent;
            m_objDomain = new clsAnaParameterDomain(this);
            m_strText = p_strText;
           
        }
        public frmAnaParameter(frmAnaesthesiaRecord p_frmPartent)
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();

            m_frmPartent = p_frmPartent;
            m_objDomain = new clsAnaParameterDomain(this);

        }
        #endregion
        #region 窗体事件处理 frmAnaParameter_Load
        private void frmAnaParameter_Load(object sender, System.EventArgs e)
        {
            clsEquipmentparameter m_objParmInfo;
            m_objParmInfo = new clsEquipmentparameter();
            // Grid columns pick their fields by DataPropertyName. The value column has none, so it
            // is not filled from this table and starts empty for input.
            m_dgvParameterList.DataSource = m_objParmInfo.M_dtParmInfo;
            m_dgvParameterList.EditMode = DataGridViewEditMode.EditOnEnter;
        }
        #endregion
        private long m_lngGetUserInputTime(out string p_strUserInputTime)
        {
            // Seconds are included, even though the picker shows only minutes. The OK handler
            // parses this string back with DateTime.Parse.
            p_strUserInputTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            return 1;
        }
        #region 基础操作
        #region 保存按钮事件
        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            string p_strUserInputTime;
            //获取输入时间
            long lngRes = m_lngGetUserInputTime(out p_strUserInputTime);
            if (lngRes <= 0) return;
            //判断当前是否要重新划分时间区段
            Int64 lngRes1 = m_frmPartent.m_lngDeterminStartTime (DateTime.Parse(p_strUserInputTime));
            // A zero result from the parent stops here, before saving and before the picker is
            // moved.
            if (lngRes1 == 0) return;
            m_objDomain.m_mthSave(p_strUserInputTime);
            m_mthShowToolTip("保存完毕!");
            DateTime dtmgroupdatetime = DateTime.Parse(p_strUserInputTime);
            int groupperiod = m_frmPartent.m_cboShowPeriod.SelectedIndex;
            // Maps the parent's period selection to a step in minutes: index 0 gives 1, 1 gives 3
            // and 2 gives 5. Any other index is left as is, so 3 gives 3 and -1 (nothing selected)
            // moves the picker back one minute.
            switch (groupperiod) 
                {
                    case 0:
                    groupperiod +=1;
                    break;
                    case 1:
                    groupperiod +=2;
                    break;
                    case 2:
                    groupperiod +=3;
                    break;
                }
            
            // Steps forward from the time just saved, not from the current clock, so consecutive
            // entries follow one another.
            m_dtpDate.Value = dtmgroupdatetime.AddMinutes(groupperiod);
        }
        #endregion /*--m_cmdOK_Click--*/
        #region 取消按钮事件
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion /*m_cmdCancel_Click*/
        #region 窗体关闭事件
        private void frmAnaParameter_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }
        #endregion
        #region 日期和时间事件，只能不够的句子 m_txtDrugTimeHour_KeyPress
        private void m_txtDrugTimeHour_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        #endregion /*m_txtDrugTimeHour_KeyPress*/
        #endregion 基础操作
      #region PDA风格的导航事件;
        private void frmAnaParameter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Escape:
                    this.Close();
                    break;
                case System.Windows.Forms.Keys.Return:
                    // KeyPreview is on, so the form sees Return before the focused control and
                    // turns it into a Tab to move focus.
                    System.Windows.Forms.SendKeys.Send("{Tab}");
                    break;
            }
        }
       
        private void m_txtQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Null sender and arguments are fine here because the OK handler reads neither.
                m_cmdOK_Click(null, null);
            }
        }
        #endregion PDA风格的导航事件;

        /// <summary>
        /// With a 1000 ms interval, the message stays for about one second. The timer then switches
        /// itself off, so it fires once per message.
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
    }
}
