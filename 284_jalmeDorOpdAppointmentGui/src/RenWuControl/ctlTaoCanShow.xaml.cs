/*
 * Implements a WPF user control that queries package progress rows for a date range, name and
 * mobile phone, and shows one ctlRenWuShow per patient in a stack panel. The user can then select
 * patients and print their rows. btnChaXun_Click has m_objDomain fill m_lstBaseInfo, and
 * m_mthInitRenWuControl turns that list into controls held in m_lstRenWuControl. Each control
 * calls m_mthSelectOneRenWu back through m_mthFindOnly when it is clicked. btnDaYin_Click reads
 * the clicked controls' InfoData into a DataSet for the print form. Both lists are replaced on
 * each successful query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using jalmeDor;
using System.IO;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using jalmeDor.Opd.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    /// <summary>
    /// ctlTaoCanShow.xaml 的交互逻辑
    /// </summary>
    public partial class ctlTaoCanShow : UserControl
    {
        #region 变量
        /// <summary>
        /// Domain object for the query; m_lngGetTaoCanJinCheng hands back the row list through an
        /// out parameter.
        /// </summary>
        clsDcl_ChaXunTaoCan m_objDomain = new clsDcl_ChaXunTaoCan();
        /// <summary>
        /// Holds one control per patient. It is rebuilt by m_mthInitRenWuControl and read by the
        /// selection callback and the print handler.
        /// </summary>
        List<ctlRenWuShow> m_lstRenWuControl = new List<ctlRenWuShow>();
        /// <summary>
        /// Raw query rows. Grouping starts a new control whenever the patient id changes, so rows
        /// of one patient must be adjacent to share a control.
        /// </summary>
        List<clsChaXunTaoCan_VO> m_lstBaseInfo = new List<clsChaXunTaoCan_VO>();
        #endregion


        #region 构造函数
        /// <summary>
        /// Loads the button images and sets the default query range to the seven days ending now.
        /// </summary>
        public ctlTaoCanShow()
        {
            InitializeComponent();
            m_mthInitImage();
            DateTime dtmNow = DateTime.Now;
            // The start keeps the current time of day, and both values go to the query unchanged.
            dtmPickStart.SelectedDate = dtmNow.AddDays(-7);
            dtmPickEnd.SelectedDate = dtmNow;
        }
        /// <summary>
        /// 初始化图片
        /// </summary>
        private void m_mthInitImage()
        {
            // Saves the resource bitmap as PNG into a memory stream and rewinds it before using it
            // as the BitmapImage source. Save leaves the stream at its end, so without the rewind
            // the decoder would start reading at the end.
            MemoryStream ms = new MemoryStream();
            byte[] bytes = null;
            jalmeDor.Opd.Appointment.Gui.Properties.Resources.检索.Save(ms, ImageFormat.Png);
            bytes = ms.GetBuffer();
            ms.Position = 0;
            BitmapImage btmImage = new BitmapImage();
            btmImage.BeginInit();
            btmImage.CacheOption = BitmapCacheOption.Default;
            btmImage.StreamSource = ms;
            btmImage.EndInit();
            imgChaXun.Source = btmImage;
            // Repeats the same steps for the print button image.
            MemoryStream ms2 = new MemoryStream();
            byte[] bytes2 = null;
            jalmeDor.Opd.Appointment.Gui.Properties.Resources.打印.Save(ms2, ImageFormat.Png);
            bytes2 = ms2.GetBuffer();
            ms2.Position = 0;
            BitmapImage btmImage2 = new BitmapImage();
            btmImage2.BeginInit();
            btmImage2.CacheOption = BitmapCacheOption.Default;
            btmImage2.StreamSource = ms2;
            btmImage2.EndInit();
            imgDaYin.Source = btmImage2;
        }
        /// <summary>
        /// Callback raised by a patient control, where c is the control that fired it. Every other
        /// control whose blnClicked is set gets its own ico_MouseLeftButtonDown called, with its
        /// CanvasRenTou as sender and null event args. A null or empty list returns at once.
        /// </summary>
        private void m_mthSelectOneRenWu(ctlRenWuShow c)
        {
            if (m_lstRenWuControl == null || m_lstRenWuControl.Count < 1)
            {
                return;
            }
            for (int i = 0; i < m_lstRenWuControl.Count; i++)
            {
                if (m_lstRenWuControl[i].blnClicked && m_lstRenWuControl[i] != c)
                {
                    m_lstRenWuControl[i].ico_MouseLeftButtonDown(m_lstRenWuControl[i].CanvasRenTou, null);
                }
            }
        }
        private void m_mthInitRenWuControl(DateTime dtmStartTime, DateTime dtmEndTime)
        {
            // The old controls are dropped from the list here, before any new ones are built.
            m_lstRenWuControl = new List<ctlRenWuShow>();
            //7120	        对忙碌状态进行计算的开关(0:不进行区分,1:对其进行区分显示颜色)
            long strKaiGuan = 1;
            try
            {
                // Reads system parameter 7120 for the current global id. If the value cannot be
                // read or parsed as a long, the catch falls back to 1.
                strKaiGuan = long.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("7120", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            }
            catch (Exception)
            {
                strKaiGuan = 1;
            }

            if (m_lstBaseInfo != null && m_lstBaseInfo.Count >= 1)
            {
                // The outer loop has no increment; the inner loop moves i to the first row of the
                // next patient. Example: ids A, A, B. The first pass adds two circles for A and
                // stops at i = 2. The second adds one for B, and i = 3 ends the loop.
                for (int i = 0, intCount = m_lstBaseInfo.Count; i < intCount; )
                {
                    ctlRenWuShow ctlRenWu = new ctlRenWuShow();

                    ////把日期作为展现的第一列
                    if (i == 0)
                        ctlRenWu.DisplayDate = true;
                    else
                        ctlRenWu.DisplayDate = false;

                    // Only the exact string "男" marks a male; any other value, null included, sets
                    // IsMan to false.
                    if (m_lstBaseInfo[i].m_strSex == "男")
                        ctlRenWu.IsMan = true;
                    else
                        ctlRenWu.IsMan = false;

                    ctlRenWu.RowHeight = 22;
                    // The day count is inclusive. With the default range, start seven days before
                    // end at the same time, this gives 7 + 1 = 8.
                    ctlRenWu.DisplayDaysCount = (dtmEndTime - dtmStartTime).Days + 1;
                    ctlRenWu.TimeCount = 6;
                    ctlRenWu.strName = m_lstBaseInfo[i].m_strName;
                    ctlRenWu.BorderColor = Colors.Silver;
                    ctlRenWu.DateCount = 4;
                    // Formatting to midnight and parsing back removes the time of day from the
                    // chart start.
                    ctlRenWu.StartDate = DateTime.Parse(dtmStartTime.ToString("yyyy-MM-dd 00:00:00"));
                    ctlRenWu.DtmSearchStart = DateTime.Parse(dtmStartTime.ToString("yyyy-MM-dd 00:00:00"));
                    ctlRenWu.Margin = new Thickness(10, 4, 10, 4);
                    // Lets the new control report its click back so the other clicked controls are
                    // handled.
                    ctlRenWu.m_mthFindOnly += new ctlRenWuShow.mthFindOne(m_mthSelectOneRenWu);
                    // Remembers the first row of this patient's run; each later row's patient id
                    // is compared with it.
                    int intOldj = i;
                    for (; i < m_lstBaseInfo.Count; i++)
                    {
                        if (m_lstBaseInfo[intOldj].m_strPatientId != m_lstBaseInfo[i].m_strPatientId)
                            break;
                        CircleInfo circleinfo = new CircleInfo();
                        circleinfo.m_strPatientId = m_lstBaseInfo[i].m_strPatientId;
                        string strZhuagnTai = m_lstBaseInfo[i].m_strZhuangTai;
                        // The status read from the row is replaced by the converted one. That
                        // value is built from the 7120 switch, the planned and actual times, and
                        // the current time as a string.
                        strZhuagnTai = clsConvertZhuangTai.m_strConvertZhuangTai(strKaiGuan, m_lstBaseInfo[i].strTime_FenvelioXingJiHua, m_lstBaseInfo[i].strTime_ShiJiFenvelioXing, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), true);
                        circleinfo.m_bseInfoDetail = new clsBasePeopleInfoDetail(
                            m_lstBaseInfo[i].m_strProjectName, m_lstBaseInfo[i].m_strCheckTime
                            , m_lstBaseInfo[i].m_strJianYan
                            , strZhuagnTai
                            , m_lstBaseInfo[i].m_strDeptName, m_lstBaseInfo[i].m_strDoctorName
                            , m_lstBaseInfo[i].strTime_ShiJiFenvelioXing
                            , m_lstBaseInfo[i].m_strYouXiaoTime
                            , m_lstBaseInfo[i].m_strZhengLiaoKahao
                            , m_lstBaseInfo[i].m_strRecipeId
                            , m_lstBaseInfo[i].m_strPyhDeviceID
                            , m_lstBaseInfo[i].m_strPhyDeviceName
                            , m_lstBaseInfo[i].m_strRecipeName
                            , m_lstBaseInfo[i].m_strPlanName);
                        // Each row of the run becomes one circle in the control's InfoData.
                        ctlRenWu.InfoData.Add(circleinfo);
                    }
                    m_lstRenWuControl.Add(ctlRenWu);

                }
            }
            // The panel is cleared even when no controls were built.
            stackpnl.Children.Clear();
            if (m_lstRenWuControl != null && m_lstRenWuControl.Count >= 1)
            {
                for (int i = 0; i < m_lstRenWuControl.Count; i++)
                    stackpnl.Children.Add(m_lstRenWuControl[i]);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlTaoCanShow(int p_intControlCount)
        {
            InitializeComponent();
            m_mthInitImage();
            DateTime dtmNow = DateTime.Now;
            dtmPickStart.SelectedDate = dtmNow.AddDays(-7);
            dtmPickEnd.SelectedDate = dtmNow;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 查询事件
        /// </summary>
        private void btnChaXun_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Casting a null SelectedDate throws. The empty catch below then swallows the
                // error, and the click has no effect.
                DateTime dtmStart = (DateTime)dtmPickStart.SelectedDate;
                DateTime dtmEnd = (DateTime)dtmPickEnd.SelectedDate;
                // Name and phone are trimmed before the query, and the out parameter replaces
                // m_lstBaseInfo.
                m_objDomain.m_lngGetTaoCanJinCheng(dtmStart, dtmEnd, txtMyName.Text.Trim(), txtMobliePhone.Text.Trim(), out m_lstBaseInfo);
                // On an empty result only a message is shown; the controls from the previous query
                // stay in the panel and the list.
                if (m_lstBaseInfo == null || m_lstBaseInfo.Count == 0)
                    MessageBox.Show("没有查询到数据！");
                else
                {
                    m_mthInitRenWuControl(dtmStart, dtmEnd);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 点击打印图片
        /// </summary>
        private void btnDaYin_Click(object sender, RoutedEventArgs e)
        {
            // Builds one DataTable per clicked control that has rows, so several selected patients
            // give several tables.
            DataSet ds = new DataSet();
            // Requires at least one clicked control; otherwise the message at the end asks the
            // user to pick a portrait.
            if (m_lstRenWuControl != null && isHasSelectedData(m_lstRenWuControl))
            {
                for (int i = 0; i < m_lstRenWuControl.Count; i++)
                {
                    if (m_lstRenWuControl[i].blnClicked == true)
                    {
                        // A clicked control with no InfoData adds no table, which can leave the
                        // DataSet empty.
                        if (m_lstRenWuControl[i].InfoData != null && m_lstRenWuControl[i].InfoData.Count >= 1)
                        {
                            // All columns are untyped. Each row is filled by these column names,
                            // so any renamed column must also be renamed in the row code.
                            DataTable dt = new DataTable();
                            dt.Columns.Add("xiangmuming");
                            dt.Columns.Add("jihuazhixingshijian");
                            dt.Columns.Add("zhixingshijian");

                            dt.Columns.Add("youxiaoqi");
                            dt.Columns.Add("zhuangtai");

                            dt.Columns.Add("zhengliaokahao");
                            dt.Columns.Add("shengyucishu");
                            dt.Columns.Add("name");
                            dt.Columns.Add("chufanghao");

                            for (int j = 0; j < m_lstRenWuControl[i].InfoData.Count; j++)
                            {
                                DataRow dtrows = dt.NewRow();
                                dtrows["xiangmuming"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strProjectName;
                                dtrows["jihuazhixingshijian"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strProjectTime;
                                dtrows["zhixingshijian"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strShiJiShiJian;

                                dtrows["youxiaoqi"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strYouXiaoQi;
                                dtrows["zhuangtai"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strZhuangTai;

                                dtrows["zhengliaokahao"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strZhengLiaoKa;
                                // Fills the remaining-count column with the constant "1" on every
                                // row.
                                dtrows["shengyucishu"] = "1";
                                dtrows["name"] = m_lstRenWuControl[i].strName;
                                dtrows["chufanghao"] = m_lstRenWuControl[i].InfoData[j].m_bseInfoDetail.strChuFanghao;
                                dt.Rows.Add(dtrows);
                                // Marks each added row as unchanged right after it is added.
                                dt.AcceptChanges();
                            }
                            ds.Tables.Add(dt);
                        }
                    }
                }
                string strHjalririaName = "";
                if (ds.Tables != null && ds.Tables.Count >= 1)
                {
                    // Passes the whole DataSet through DsShowData and shows the print form without
                    // blocking this control.
                    frmTaoCanDataWindowPrint frmprint = new frmTaoCanDataWindowPrint();
                    frmprint.DsShowData = ds;
                    frmprint.Show();
                }
                else
                {
                    MessageBox.Show("所选当前人没有数据！");
                }
            }
            else
            {
                MessageBox.Show("当前没有数据要打印的人，请选择一个人物头像后，再单击打印!");
            }
        }
        /// <summary>
        /// 是否已选中数据
        /// </summary>
        /// <param name="p_lstRenWuControl"></param>
        /// <returns></returns>
        private bool isHasSelectedData(List<ctlRenWuShow> p_lstRenWuControl)
        {
            // Returns false for a null list, and true as soon as any control's blnClicked is set.
            if (p_lstRenWuControl == null)
                return false;

            foreach (ctlRenWuShow ctlTmpRenWuShow in p_lstRenWuControl)
            {
                if (ctlTmpRenWuShow.blnClicked == true)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
