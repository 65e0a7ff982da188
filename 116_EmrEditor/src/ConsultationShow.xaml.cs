/*
 * Shows a small notice window in the bottom-right corner of the work area while the logged-in
 * employee's departments have consultations with no reply. A DispatcherTimer repeats that check
 * every 60 seconds. Each check reads the departments, then the unreplied consultations, and shows
 * or hides the window depending on whether a frmConsultationReply window is open. Closing only
 * hides the window, so the same instance stays alive; the close button stops the timer first. The
 * view button replaces any earlier reply window with a fresh one, which loads its own list.
 */
using System;
using System.Windows;
using Emr.EditorToolValueObject;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using jalmeDor.Base.Global.Info;

namespace Emr.Editor
{
    /// <summary>
    /// frmConsultation.xaml 的交互逻辑
    /// </summary>
    public partial class frmConsultation : Window
    {
        #region 定义计时器
        private System.Windows.Threading.DispatcherTimer timer;
        #endregion
        #region 定义成员
        private Emr.Editor.Domain.cls_DclConsultatioinReplyDomain m_objConDomain = new Emr.Editor.Domain.cls_DclConsultatioinReplyDomain();
        /// <summary>
        /// Reply window opened by the view button; it stays null until then, and afterwards its
        /// visibility decides this window's visibility on each check.
        /// </summary>
        private frmConsultationReply frmShowReply = null;
        #endregion
        #region 初始化
        public frmConsultation()
        {
            InitializeComponent();
            // Uses the size set in XAML before layout; for example, a 1920x1040 work area and a
            // 300x200 window give Left 1620 and Top 840.
            Left = System.Windows.SystemParameters.WorkArea.Width - this.Width;
            Top = System.Windows.SystemParameters.WorkArea.Height - this.Height;
            m_mthTimer();
        } 
        #endregion
        #region 事件
        public void m_mthShow()
        {
            m_mthShowNewConsultation();
        }
        public void m_mthOnlyShow()
        {
            // Lets keyboard input reach this modeless WPF window when it is opened from a Windows
            // Forms message loop.
            ElementHost.EnableModelessKeyboardInterop(this);
            this.Show();
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            this.Hide();
            // Cancelling keeps the window object reusable, so every Close() on this window only
            // hides it.
            e.Cancel = true;
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Once the close button stops the timer, nothing in this class starts it again.
            timer.Stop();
            this.Close();
        }
        private void btnSee_Click(object sender, RoutedEventArgs e)
        {   
            if (frmShowReply == null)
            {
                frmShowReply = new frmConsultationReply();
                frmShowReply.m_mthShow();
            }
            else
            {
                // The old reply window is closed and replaced, so the new one loads a current list
                // in its constructor.
                frmShowReply.Close();
                frmShowReply = new frmConsultationReply();
                frmShowReply.m_mthShow();
            }

            this.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// 显示所有新会诊
        /// </summary>
        public void m_mthShowNewConsultation()
        {   
            List<string> lstDept = new List<string>();
            DataTable p_dtbOutDept = new DataTable();
            long lngRes = m_objConDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID , false ,out p_dtbOutDept);
            foreach (DataRow row in p_dtbOutDept.Rows)
            {
                lstDept.Add(row["deptid_chr"].ToString());
            }

            List<clsConsultationVO> lstConsulation;
            m_objConDomain.m_lngGetNoReplyData(lstDept, out lstConsulation);
            if (lstConsulation != null&& lstConsulation.Count > 0)
            {   
                if (frmShowReply == null)
                {
                    m_mthOnlyShow();
                }
                else
                {
                    // While the reply window is visible the notice stays hidden; once that window
                    // is gone from view, the notice reappears on the next check.
                    if (frmShowReply.IsVisible)
                        this.Visibility = Visibility.Hidden;
                    else
                        this.Visibility = Visibility.Visible;
                }
            }
            else this.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// 计时器
        /// </summary>
        public void m_mthTimer()
        {
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 60);
            timer.Tick += new EventHandler(timer_Tick);
            // Ticks run on the window's dispatcher thread, so timer_Tick may change Visibility
            // directly; the first tick comes 60 seconds after construction.
            timer.Start();
        }
        private void timer_Tick(Object sender, EventArgs e)
        {
            m_mthShowNewConsultation();
        }
        #endregion    
    }
}
