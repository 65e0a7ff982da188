/*
 * Builds a waiting-list image for a group of consulting rooms and pushes it to an LED screen. The
 * constructor reads layout settings and computes fixed cell sizes. Load fetches the area's rooms
 * and starts the timer. Each tick takes the next page of m_intRoomCount rooms, wrapping to the
 * start, and passes it to m_mthDataRefresh. That method asks the service for each room's patients
 * and redraws the shared bitmap m_objBmp. It shows the bitmap in the picture box when the form is
 * visible, then sends it to the screen as a single-bitmap program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Call.Led.Gui;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public partial class frmLEDScreenWait_GY : Form, infScreenInterface
    {
        public frmLEDScreenWait_GY()
        {
            InitializeComponent();

            m_mthLoadConfig_DynamicText();
        }

        /// <summary>
        /// 加载配置参数
        /// </summary>
        private void m_mthLoadConfig_DynamicText()
        {
            // int.TryParse writes 0 into its target when a setting is missing or not a number, so
            // the field initialisers below are replaced in that case.
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\ScreenNo").Trim(), out m_intScreenNo);
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\ScreenWidth").Trim(), out m_intScreenWidth);
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\ScreenHeight").Trim(), out m_intScreenHeight);
            m_strAreaId = ConfigManager.m_strReadXmlLedWait_GY("GYLED\\AreaId").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\RefreshTime").Trim(), out m_intRefreshTime);
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\RoomCount").Trim(), out m_intRoomCount);
            m_strRoomFontName = ConfigManager.m_strReadXmlLedWait_GY("GYLED\\Room\\FontName").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\Room\\FontSize").Trim(), out m_intRoomFontSize);
            // A missing or non-positive size falls back to 16, as the Font constructor needs a positive size.
            m_objRoomFont = new Font(m_strRoomFontName, m_intRoomFontSize > 0 ? m_intRoomFontSize : 16);
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\Room\\RowCount").Trim(), out m_intRoomRowCount);
            int.TryParse(ConfigManager.m_strReadXmlLedWait_GY("GYLED\\Room\\ColumnCount").Trim(), out m_intRoomColumnCount);

            // The bitmap is created once at the configured screen size and reused by every
            // refresh.
            m_objBmp = new Bitmap(m_intScreenWidth, m_intScreenHeight);
            Graphics ojbGraphics = Graphics.FromImage(m_objBmp);

            StringBuilder objRoomSB = new StringBuilder();
            // Six "字" characters are measured, so the room-name column is wide enough for
            // m_intRoomNameLength full-width characters; longer names are cut to that length when
            // drawn.
            for (int i = 0; i < m_intRoomNameLength; i++)
            {
                objRoomSB.Append("字");
            }
            m_fltRoomNameWidth = ojbGraphics.MeasureString(objRoomSB.ToString().Trim(), m_objRoomFont).Width;
            // ColumnCount includes the name column, so ColumnCount-1 patient columns share the
            // rest of the width. Example: width 1000, name width 120, ColumnCount 4, margin 3
            // gives (1000-0-120-9)/3 ≈ 290.3.
            m_fltRoomWidth = (m_intScreenWidth - (2 * m_fltLeftMargin) - m_fltRoomNameWidth - (m_intRoomColumnCount - 1) * m_fltColumnMargin) / (m_intRoomColumnCount - 1);
            // Every room takes RowCount rows and RoomCount rooms stack vertically. Example: height
            // 600, 2 rows, 3 rooms gives 6 rows, (600-16-5*3)/6 ≈ 94.8.
            m_fltRoomHeight = (m_intScreenHeight - (2 * m_fltTopMargin) - ((m_intRoomRowCount * m_intRoomCount) - 1) * m_fltRowMargin) / (m_intRoomRowCount * m_intRoomCount);
        }

        /// <summary>
        /// 数据刷新，并发送屏幕
        /// </summary>
        public void m_mthDataRefresh(List<clsDoctorPlanFoxYX_VO> lstRooms)
        {
            Color c_objBackgroudColor = Color.Black;//背景色
            Brush c_objTextColor = Brushes.Red;//文字颜色

            Graphics objGraphics = Graphics.FromImage(m_objBmp);
            objGraphics.Clear(Color.Black);

            try
            {
                SizeF objRoomSize = new SizeF(m_fltRoomWidth, m_fltRoomHeight);
                int intColumnPatientCount = m_intRoomColumnCount - 1;
                // Each room is asked for at most one page of patients: rows times patient columns.
                int intPatientCount = m_intRoomRowCount * intColumnPatientCount;

                float fltLeft = m_fltLeftMargin;
                float fltTop = m_fltTopMargin;

                for (int j = 0; j < lstRooms.Count; j++)
                {
                    clsDoctorPlanFoxYX_VO objRoom = lstRooms[j];
                    //病人姓名
                    DataTable dtbPatientFoxData = null;
                    Inf_clsSvc_CallLed_Query objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                    objSrv.m_lngGetPatientListForGY(objRoom, intPatientCount, out dtbPatientFoxData);
                    objSrv = null;

                    // A null table ends the whole refresh, so the remaining rooms are not drawn
                    // and nothing is sent to the screen.
                    if (dtbPatientFoxData == null)
                    {
                        return;
                    }

                    for (int i = 0; i < m_intRoomRowCount; i++)
                    {
                        //诊室名
                        if (i == 0)
                        {
                            // The room name goes only on a room's first row, but every row still
                            // skips the name column so patient columns line up.
                            string strRoomName = objRoom.strRoomName;
                            if (strRoomName.Length > m_intRoomNameLength)
                            {
                                strRoomName = strRoomName.Substring(0, m_intRoomNameLength);
                            }
                            string strDrawString = strRoomName;
                            SizeF objStrRoomSize = objGraphics.MeasureString(strDrawString, m_objRoomFont);
                            // Text is centred vertically in the cell by adding half the height
                            // left over after measuring.
                            objGraphics.DrawString(strDrawString, m_objRoomFont, c_objTextColor, fltLeft, fltTop + ((objRoomSize.Height - objStrRoomSize.Height) / 2));
                        }
                        fltLeft += m_fltRoomNameWidth + m_fltColumnMargin;
                        //诊室中的病人
                        for (int k = 0; k < intColumnPatientCount; k++)
                        {
                            // Patients fill row by row; with 3 patient columns, row 1 column 0 is
                            // record 3, and cells past the last record stay empty.
                            int intIndex = (i * intColumnPatientCount + k);//此条记录的索引

                            if (intIndex < dtbPatientFoxData.Rows.Count)
                            {
                                //病人姓名
                                string strDrawString = dtbPatientFoxData.Rows[intIndex]["patientname"].ToString().Trim();
                                SizeF objStrPatientSize = objGraphics.MeasureString(strDrawString, m_objRoomFont);
                                objGraphics.DrawString(strDrawString, m_objRoomFont, c_objTextColor, fltLeft, fltTop + ((objRoomSize.Height - objStrPatientSize.Height) / 2));
                            }
                            fltLeft += objRoomSize.Width + m_fltColumnMargin;
                        }
                        // The next row starts again at the left margin, one cell height plus row
                        // margin lower.
                        fltLeft = m_fltLeftMargin;
                        fltTop += objRoomSize.Height + m_fltRowMargin;
                    }
                }
                objGraphics.Dispose();

                if (this.Visible)
                {
                    pictureBox1.Image = m_objBmp;
                    pictureBox1.Refresh();
                }

                //发送到LED显示
                if (!RegisterLEDInvoke_GY.User_DelAllProgram(m_intScreenNo))
                {
                    LogError.m_mthWriteLog_SYLED("User_DelAllProgram--->失败！");
                    return;
                }

                int intP = RegisterLEDInvoke_GY.User_AddProgram(m_intScreenNo, true, 30);

                RegisterLEDInvoke_GY.User_Bmp objUser_Bmp = new RegisterLEDInvoke_GY.User_Bmp();
                RegisterLEDInvoke_GY.User_MoveSet objUser_MoveSet = new RegisterLEDInvoke_GY.User_MoveSet();

                int intA = 0;//添加zone

                objUser_Bmp.PartInfo.iX = 0;//宽坐标
                objUser_Bmp.PartInfo.iY = 0;//高坐标
                objUser_Bmp.PartInfo.iWidth = m_objBmp.Width;//宽
                objUser_Bmp.PartInfo.iHeight = m_objBmp.Height;//高
                objUser_Bmp.PartInfo.FrameColor = 0x00FF00; //边框颜色（按RGB顺序）
                objUser_Bmp.PartInfo.iFrameMode = 1; //边框宽度

                objUser_MoveSet.bClear = 1; //入场前清除区域
                objUser_MoveSet.iActionSpeed = 4; //入场速度
                objUser_MoveSet.iActionType = 1; //入场动作
                objUser_MoveSet.iHoldTime = 50; //停留时间
                objUser_MoveSet.iClearActionType = 2; //出场动作
                objUser_MoveSet.iClearSpeed = 4; //出场速度
                objUser_MoveSet.iFrameTime = 20; //边框闪动周期

                intA = RegisterLEDInvoke_GY.User_AddBmpZone(intP, ref objUser_Bmp, intP);//在节目中添加位图区域

                // GetHbitmap creates a separate GDI bitmap handle, which DeleteObject releases
                // after the send attempts.
                IntPtr hBmp = m_objBmp.GetHbitmap();
                if (!RegisterLEDInvoke_GY.User_AddBmp(intP, intA, hBmp, ref objUser_MoveSet, intP))//在节目的区域中添加位图
                {
                    LogError.m_mthWriteLog_SYLED("User_AddBmp--->失败！");
                }

                LogError.m_mthWriteLog_SYLED("正在将数据User_SendToScreen...");
                // Sending is tried up to three times, and each failure is logged.
                if (!RegisterLEDInvoke_GY.User_SendToScreen(m_intScreenNo))//发送到屏幕
                {
                    LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第一次发送失败，将第一次重发");
                    if (!RegisterLEDInvoke_GY.User_SendToScreen(m_intScreenNo))
                    {
                        LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第二次发送失败，将第二次重发");
                        if (!RegisterLEDInvoke_GY.User_SendToScreen(m_intScreenNo))
                        {
                            LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第三次发送失败，终止发送");
                        }
                    }
                }
                DeleteObject(hBmp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 叫号,未使用
        /// </summary>
        public void Call(clsVO_CallInfo p_objCallInfo)
        {
        }

        public void Clean()
        {
        }

        private void frmLEDScreenWait_GY_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears all programs on the configured screen number when the form closes.
            RegisterLEDInvoke_GY.User_DelAllProgram(m_intScreenNo);
        }

        private void frmLEDScreenWait_GY_Load(object sender, EventArgs e)
        {
            
            // Rooms are fetched once per load and only when an area id is configured.
            if (m_strAreaId != string.Empty)
            {
                Inf_clsSvc_CallLed_Query objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                objSrv.m_lngGetPlanForGY(m_strAreaId, out m_lstRooms);
                objSrv = null;
            }
            if (m_intRefreshTime > 0)
            {
                // RefreshTime is in seconds; the first tick runs at once instead of waiting a full
                // interval. With 0 the timer stays off and nothing is drawn.
                timer1.Interval = m_intRefreshTime * 1000;
                timer1.Enabled = true;

                timer1_Tick(null, null);
            }
            
            // Nothing shown here sets m_blnIsShowForm to true, so the form ends up hidden and only
            // the LED screen shows the data.
            if (m_blnIsShowForm)
            {
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }
        }
        private bool m_blnIsShowForm = false;

        /// <summary>
        /// Screen number passed to every LED call; the default is used only until the settings are
        /// read.
        /// </summary>
        private int m_intScreenNo = 1;
        private int m_intScreenWidth = 1;
        private int m_intScreenHeight = 1;
        private string m_strAreaId = string.Empty;
        private int m_intRefreshTime = 0;//刷新时间
        private int m_intRoomCount = 0;

        private float m_fltRoomNameWidth = 0;//诊室名的宽度
        private float m_fltRoomWidth = 0;//诊室的宽
        private float m_fltRoomHeight = 0;//诊室的高
        private string m_strRoomFontName = "宋体";
        /// <summary>
        /// Fixed name length, not read from the settings; used both to size the name column and to
        /// truncate names.
        /// </summary>
        private int m_intRoomNameLength = 6;
        private int m_intRoomFontSize = 16;
        private Font m_objRoomFont = null;
        private int m_intRoomRowCount = 0;//诊室的行数
        private int m_intRoomColumnCount = 0;//诊室的列数

        /// <summary>
        /// Margins in bitmap pixels, subtracted in the cell-size formulas and added between cells
        /// while drawing.
        /// </summary>
        private float m_fltLeftMargin = 0;
        private float m_fltTopMargin = 8;
        private float m_fltRowMargin = 3;
        private float m_fltColumnMargin = 3;

        //下一次按照顺序要呈现出来的诊室
        private int m_intNextRoomIndex = 0;
        //地区下诊室数据
        private List<clsDoctorPlanFoxYX_VO> m_lstRooms = new List<clsDoctorPlanFoxYX_VO>();

        
        private Bitmap m_objBmp = null;

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no rooms, the screen is not touched and keeps whatever it last received.
            if (m_lstRooms == null || m_lstRooms.Count == 0)
            {
                return;
            }

            int i = m_intNextRoomIndex;
            // Paging example with 7 rooms and RoomCount 3: a tick takes indices 0-2 and sets next
            // to 3, then 3-5 and next to 6. The following tick takes only 6, so i stops at 7,
            // which is past the end and resets next to 0.
            int intEndIndex = m_intNextRoomIndex + m_intRoomCount;
            List<clsDoctorPlanFoxYX_VO> lstRoomTemp = new List<clsDoctorPlanFoxYX_VO>();

            for (; i < intEndIndex; i++)
            {
                if (i > m_lstRooms.Count - 1)
                {
                    break;
                }

                lstRoomTemp.Add(m_lstRooms[i]);
            }
            m_intNextRoomIndex = i;
            if (m_intNextRoomIndex > m_lstRooms.Count - 1)
            {
                m_intNextRoomIndex = 0;
            }

            m_mthDataRefresh(lstRoomTemp);
        }
        #region infScreenInterface 成员

        /// <summary>
        /// Explicit interface members forward to the Form's own properties and methods, so callers
        /// that hold this form as infScreenInterface control the real window.
        /// </summary>
        FormBorderStyle infScreenInterface.FormBorderStyle
        {
            get { return this.FormBorderStyle; }
            set { this.FormBorderStyle = value; }
        }

        bool infScreenInterface.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void infScreenInterface.Close()
        {
            this.Close();
        }

        void infScreenInterface.Show()
        {
            base.Show();
        }

        #endregion
    }
}
