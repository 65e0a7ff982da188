/*
 * Shows a hover popup for a list of clsBasePeopleInfoDetail records one at a time, with
 * previous/next images and an "n/total" title when there is more than one record. Callers set
 * M_lstDetailPeople and then IntCurrentPage. The page setter clamps the index, updates the
 * navigation controls and calls m_mthSetInfoToUi to fill the labels. On load, m_ptFuncCalcPostion
 * compares the popup's position and size with the enclosing ScrollViewer's visible area, picks one
 * of three placements, shows the matching path shapes, and the margin is offset from a saved
 * original. A one-second DispatcherTimer removes the popup's parent Canvas from its Grid on any
 * tick where ismouseOn is false, and leaving the inner grid removes it at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using jalmeDor.Opd.Appointment.Gui.Properties;
using System.IO;


namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    /// <summary>
    /// ctlPeopleDetailInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ctlPeopleDetailInfo : UserControl
    {
        /// <summary>
        /// Records shown by the popup; null and an empty list are both treated as nothing to show.
        /// Set through M_lstDetailPeople.
        /// </summary>
        List<clsBasePeopleInfoDetail> m_lstDetailPeople = null;
        /// <summary>
        /// Maps the status codes "0" to "4" to display text by exact string comparison; any other
        /// value, including null, gives an empty string, so the label shows only its prefix.
        /// </summary>
        private String strConvertZhuangTai(String p_strZhuangTai)
        {
            string strRetZhuangTai = "";

            if (p_strZhuangTai == "0")
            {
                strRetZhuangTai = "未完成";
            }
            else if (p_strZhuangTai == "2")
            {
                strRetZhuangTai = "提前完成";
            }
            else if (p_strZhuangTai == "1")
            {
                strRetZhuangTai = "已完成";
            }
            else if (p_strZhuangTai == "3")
            {
                strRetZhuangTai = "过期完成";
            }
            else if (p_strZhuangTai == "4")
            {
                strRetZhuangTai = "过期未完成";
            }

            return strRetZhuangTai;
        }

        private void m_mthSetInfoToUi()
        {
            // With no records each label here is reset to its bare prefix and the main label to a
            // single space.
            if (m_lstDetailPeople == null || m_lstDetailPeople.Count < 1)
            {
                lblJianYan.Content = "项目：";
                lblKeShi.Content = "科室：";
                lblDate.Content = "时间：";
                lblYiSheng.Content = "医生：";
                lblZhuangTai.Content = "状态：";
                lblShiJiShiJian.Content = "实际时间:";
                MainInfoText = " ";
            }
            else
            {
                // intCurrentPage is kept in range by the IntCurrentPage setter, so indexing is
                // valid as long as the list has not changed since the page was last set.
                clsBasePeopleInfoDetail p_clsDetail = m_lstDetailPeople[intCurrentPage];
                lblJianYan.Content = "项目：" + p_clsDetail.strJianYan;
                lblKeShi.Content = "科室：" + p_clsDetail.strKeShi;
                // strProjectTime is parsed outside the try below, so it must hold a parseable
                // date; only the date and minutes are shown.
                lblDate.Content = "时间：" + DateTime.Parse(p_clsDetail.strProjectTime).ToString("yyyy-MM-dd HH:mm");//2014/5/14 17;20;00
                try
                {
                    // A missing or unparseable actual time, or DateTime.MinValue, leaves the label
                    // with only its prefix instead of failing the whole refresh.
                    DateTime dtmSJSJ = DateTime.Parse(p_clsDetail.strShiJiShiJian);
                    if (dtmSJSJ != DateTime.MinValue)
                        lblShiJiShiJian.Content = "实际时间:" + dtmSJSJ.ToString("yyyy-MM-dd HH:mm");
                    else
                        lblShiJiShiJian.Content = "实际时间:";
                }
                catch
                {
                    lblShiJiShiJian.Content = "实际时间:";
                }
                lblYiSheng.Content = "医生：" + p_clsDetail.strYiSheng;
                lblZhuangTai.Content = "状态：" + strConvertZhuangTai(p_clsDetail.strZhuangTai);
                lblPhyDevice.Content = "理疗设备：" + p_clsDetail.strPhyDeviceID;
                lblPlanName.Content = "理疗方案：" + p_clsDetail.strPlanName;
                MainInfoText = p_clsDetail.strProjectName;
            }
        }

        public string MainInfoText
        {
            get
            {
                return MainInfoLabel.Content.ToString();
            }
            set
            {
                MainInfoLabel.Content = value;
            }
        }



        private int intCurrentPage = 0;
        /// <summary>
        /// Setting the page always refreshes the labels. Values are clamped: with 3 records, 5
        /// becomes 2 and shows "3/3", and -1 becomes 0 and shows "1/3". With no records the page is
        /// forced to 0 and navigation is hidden; with exactly one record navigation is hidden too.
        /// </summary>
        public int IntCurrentPage
        {
            get { return intCurrentPage; }
            set
            {
                if (m_lstDetailPeople == null || m_lstDetailPeople.Count < 1)
                {
                    intCurrentPage = 0;
                    imagePrev.Visibility = Visibility.Hidden;
                    lblCurrentTitle.Visibility = Visibility.Hidden;
                    imageNext.Visibility = Visibility.Hidden;
                    m_mthSetInfoToUi();
                }
                else
                {
                    intCurrentPage = value;
                    if (intCurrentPage <= 0)
                        intCurrentPage = 0;
                    else if (intCurrentPage >= m_lstDetailPeople.Count)
                        intCurrentPage = m_lstDetailPeople.Count - 1;

                    if (m_lstDetailPeople.Count == 1)
                    {
                        imagePrev.Visibility = Visibility.Hidden;
                        lblCurrentTitle.Visibility = Visibility.Hidden;
                        imageNext.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imagePrev.Visibility = Visibility.Visible;
                        lblCurrentTitle.Visibility = Visibility.Visible;
                        imageNext.Visibility = Visibility.Visible;
                        lblCurrentTitle.Content = string.Format("{0}/{1}", intCurrentPage + 1, m_lstDetailPeople.Count);
                    }
                    m_mthSetInfoToUi();
                }
            }
        }

        /// <summary>
        /// Only stores the list; nothing is redrawn until IntCurrentPage is set afterwards.
        /// </summary>
        public List<clsBasePeopleInfoDetail> M_lstDetailPeople
        {
            set { m_lstDetailPeople = value; }
        }

        /// <summary>
        /// Set by the caller to the same point used for the parent Canvas's margin;
        /// m_ptFuncCalcPostion compares it with the visible scroll area.
        /// </summary>
        public Point mPtCurrentPostion = new Point(0.0, 0.0);
        /// <summary>
        /// Checks every second whether the popup should close; callers restart it by toggling
        /// IsEnabled, which restarts the interval.
        /// </summary>
        public System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// True while the pointer is over this control or over the point that opened it; read by
        /// timer_Tick.
        /// </summary>
        public bool ismouseOn = false;

        public ctlPeopleDetailInfo()
        {
            this.InitializeComponent();
            this.grid.MouseLeave += new MouseEventHandler(Grid_MouseLeave);
            this.MouseEnter += new MouseEventHandler(DetailInfo_MouseEnter);
            this.MouseLeave += new MouseEventHandler(DetailInfo_MouseLeave);
            // Each of the three resource images is saved as PNG into a memory stream that becomes
            // the StreamSource of a WPF BitmapImage, for the main icon, the previous button and
            // the next button in turn.
            MemoryStream stmshowIcoimage = new MemoryStream();

            byte[] bText7 = null;
            jalmeDor.Opd.Appointment.Gui.Properties.Resources.悬停框图标.Save(stmshowIcoimage, System.Drawing.Imaging.ImageFormat.Png);
            bText7 = stmshowIcoimage.GetBuffer();

            System.Windows.Media.Imaging.BitmapImage _openstatusImage = new System.Windows.Media.Imaging.BitmapImage();
            _openstatusImage.BeginInit();
            _openstatusImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            _openstatusImage.StreamSource = stmshowIcoimage;
            _openstatusImage.EndInit();
            this.image.Source = _openstatusImage;

            MemoryStream stmshowIcoimage1 = new MemoryStream();
            byte[] bText71 = null;
            jalmeDor.Opd.Appointment.Gui.Properties.Resources.上.Save(stmshowIcoimage1, System.Drawing.Imaging.ImageFormat.Png);
            bText71 = stmshowIcoimage1.GetBuffer();
            System.Windows.Media.Imaging.BitmapImage _openstatusImage1 = new System.Windows.Media.Imaging.BitmapImage();
            _openstatusImage1.BeginInit();
            _openstatusImage1.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            _openstatusImage1.StreamSource = stmshowIcoimage1;
            _openstatusImage1.EndInit();
            this.imagePrev.Source = _openstatusImage1;

            MemoryStream stmshowIcoimage2 = new MemoryStream();
            byte[] bText72 = null;
            jalmeDor.Opd.Appointment.Gui.Properties.Resources.下.Save(stmshowIcoimage2, System.Drawing.Imaging.ImageFormat.Png);
            bText72 = stmshowIcoimage2.GetBuffer();
            System.Windows.Media.Imaging.BitmapImage _openstatusImage2 = new System.Windows.Media.Imaging.BitmapImage();
            _openstatusImage2.BeginInit();
            _openstatusImage2.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            _openstatusImage2.StreamSource = stmshowIcoimage2;
            _openstatusImage2.EndInit();
            this.imageNext.Source = _openstatusImage2;

            // The timer runs from construction, so once placed in a Canvas inside a Grid, a popup
            // that is never hovered closes on a tick.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            timer.Tick += new EventHandler(timer_Tick);
            timer.IsEnabled = true;
        }

        /// <summary>
        /// Expects the control to sit directly in a Canvas whose parent is a Grid; removing that
        /// Canvas removes the whole popup. Nothing happens while the control has no parent.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!ismouseOn)
            {
                if (this.Parent != null)
                {
                    if ((this.Parent as Canvas).Parent != null)
                    {
                        ((this.Parent as Canvas).Parent as Grid).Children.Remove(this.Parent as Canvas);
                    }
                }
            }
        }
        private void DetailInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            ismouseOn = false;
        }

        private void DetailInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            ismouseOn = true;
        }

        /// <summary>
        /// Leaving the inner grid closes the popup immediately without waiting for the timer.
        /// </summary>
        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            if ((this.Parent as Canvas).Parent != null)
                ((this.Parent as Canvas).Parent as Grid).Children.Remove(this.Parent as Canvas);
        }
        /// <summary>
        /// Shows the path shapes for a placement code from m_ptFuncCalcPostion: 0 shows path1 to
        /// path4, 1 shows path5, 2 shows path6; any other value leaves all six hidden.
        /// </summary>
        private void m_mthSetSanjiaoxingWeiFenvelio(int postion)
        {
            path1.Visibility = Visibility.Hidden;
            path2.Visibility = Visibility.Hidden;
            path3.Visibility = Visibility.Hidden;
            path4.Visibility = Visibility.Hidden;

            path5.Visibility = Visibility.Hidden;
            path6.Visibility = Visibility.Hidden;

            if (postion == 0)
            {
                path1.Visibility = Visibility.Visible;
                path2.Visibility = Visibility.Visible;
                path3.Visibility = Visibility.Visible;
                path4.Visibility = Visibility.Visible;
            }
            else if (postion == 1)
            {
                path5.Visibility = Visibility.Visible;
            }
            else if (postion == 2)
            {
                path6.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns the margin offset for the popup and selects its path shapes; it expects Canvas,
        /// Grid and ScrollViewer as the three ancestors. A bottom overflow wins over a right
        /// overflow. Example: a viewport 500 wide at offset 0 with X 400 and width 200 gives 500
        /// &lt; 600, so the right edge overflows; with viewport height 300, Y 100 and height 150
        /// the bottom fits, so code 1 with X offset -217.
        /// </summary>
        private Point m_ptFuncCalcPostion()
        {
            Point ptRet = new Point(0, 0);
            ScrollViewer p_scrollViewer = (((this.Parent as Canvas).Parent as Grid).Parent as ScrollViewer);


            int p_intPosi = 0;
            // Width is captured on the first call and reused by later placements.
            if (!blnInitActualWidht)
            {
                dblBaseActualWidth = this.ActualWidth;
                blnInitActualWidht = true;
            }

            if (p_scrollViewer.ActualWidth + p_scrollViewer.HorizontalOffset < mPtCurrentPostion.X + dblBaseActualWidth)
            {
                if (p_scrollViewer.ActualHeight + p_scrollViewer.VerticalOffset < mPtCurrentPostion.Y + this.ActualHeight)
                {
                    ptRet.Y = -this.ActualHeight + 35;
                    ptRet.X = -86;
                    p_intPosi = 2;
                }
                else
                {
                    ptRet.X = -dblBaseActualWidth - 15 - 2;
                    ptRet.Y = -2;
                    p_intPosi = 1;
                }
            }
            else
            {
                if (p_scrollViewer.ActualHeight + p_scrollViewer.VerticalOffset < mPtCurrentPostion.Y + this.ActualHeight)
                {
                    ptRet.Y = -this.ActualHeight + 35;
                    ptRet.X = -86;
                    p_intPosi = 2;
                }
                else
                {
                    // Neither edge overflows, so the popup stays just right of the point with code
                    // 0.
                    ptRet.X = 2;
                    ptRet.Y = -4;
                }
            }

            m_mthSetSanjiaoxingWeiFenvelio(p_intPosi);
            return ptRet;
        }


        /// <summary>
        /// Margin from the first load; later loads offset from this copy, so repeated Loaded
        /// events, such as after the Canvas is removed and added again, do not stack offsets.
        /// </summary>
        private Thickness tckBaseBackup = new Thickness();
        private bool blnInitMargin = false;
        private double dblBaseActualWidth = 0;
        private bool blnInitActualWidht = false;
        /// <summary>
        /// Runs each time the control enters the visual tree: recomputes the placement against the
        /// current scroll position and applies it to the left and top of the saved margin.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!blnInitMargin)
            {
                tckBaseBackup = this.Margin;
                blnInitMargin = true;
            }

            Point p_ptTmp = m_ptFuncCalcPostion();
            this.Margin = new Thickness(tckBaseBackup.Left + p_ptTmp.X, tckBaseBackup.Top + p_ptTmp.Y, tckBaseBackup.Right, tckBaseBackup.Bottom);
        }

        private void imagePrev_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }

        private void imagePrev_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The setter clamps, so pressing this on the first record stays at 0.
            IntCurrentPage = intCurrentPage - 1;
        }

        private void imageNext_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // On the last record the setter keeps the index at Count - 1.
            IntCurrentPage = intCurrentPage + 1;
        }


    }
}
