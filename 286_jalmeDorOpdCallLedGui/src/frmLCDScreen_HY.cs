/*
 * Drives a full-screen outpatient call display that rotates through the doctors of one configured
 * waiting area, shows each doctor's room and waiting patients, and lists and announces patient
 * calls. The Load handler reads size, position, fonts, the media file and the area's doctors from
 * the LCD config, then starts the refresh, tip-scroll and call-rotation timers. Each Call starts a
 * worker thread that records the doctor's latest call text, redraws the three call lines through
 * m_mthScroller and plays the announcement with the video muted. The doctor list, call texts,
 * rotation start and calling flag are shared between that worker and the UI-thread call timer
 * under m_objCallLock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Call.Led_3y_New;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public partial class frmLCDScreen_HY : Form,infScreenInterface
    {
        #region <成员变量>

        /// <summary>
        /// 当前展示到界面的医生索引
        /// </summary>
        private int m_intCurrentIndex = -1;
        /// <summary>
        /// Plays announcements and also serves as the lock that makes calls run one at a time;
        /// Close sets it to null.
        /// </summary>
        private SoundPlayer m_objSoundHandler = null;
        /// <summary>
        /// Doctors of the configured area, one row per doctor with roomname, docid and docname;
        /// stays null when no area id is configured.
        /// </summary>
        private DataTable m_dtbCurrentAredDoc = null;
        /// <summary>
        /// Doctor ids in the order of their first call; this order is the rotation order of the
        /// call lines.
        /// </summary>
        private List<string> m_lstDocId = new List<string>();
        /// <summary>
        /// Latest call text per doctor id; every id in m_lstDocId has an entry here, empty until a
        /// patient is called.
        /// </summary>
        private Dictionary<string, string> m_dictCallPat = new Dictionary<string, string>(); 
        /// <summary>
        /// Pixels the bottom tip moves per scroll tick.
        /// </summary>
        private int m_intSpeed = 0;
        /// <summary>
        /// True while a call is being shown and spoken, so the call timer leaves the lines alone.
        /// </summary>
        private bool m_blnIsCalling = false;
        /// <summary>
        /// Index into m_lstDocId of the doctor shown on the first call line; -1 before any
        /// rotation.
        /// </summary>
        int m_intNextCall = -1;
        /// <summary>
        /// Guards m_lstDocId, m_dictCallPat, m_intNextCall and m_blnIsCalling between call threads
        /// and the call timer.
        /// </summary>
        private readonly object m_objCallLock = new object();
        #endregion

        #region <属性>
        #region interface of infScreenInterface

        /// <summary>
        /// Explicit interface members that forward straight to the Form's own properties.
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
        #endregion 

        #endregion

        #region <构造函数>
        /// <summary>
        ///  构造函数
        /// </summary>
        public frmLCDScreen_HY()
        {
            InitializeComponent();
        }

        #endregion

        #region <事件>
        /// <summary>
        /// Shows the next area doctor in turn: with 3 rows the index runs -1→0, 1, 2, then wraps to
        /// 0, so the first tick shows row 0.
        /// </summary>
        private void m_tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (m_dtbCurrentAredDoc == null || m_dtbCurrentAredDoc.Rows.Count == 0)
            {
                return;
            }
            
            m_intCurrentIndex++;
            if (m_intCurrentIndex > m_dtbCurrentAredDoc.Rows.Count - 1)
            {
                m_intCurrentIndex = 0;
            }
            DataRow objRow = m_dtbCurrentAredDoc.Rows[m_intCurrentIndex];
            
            // 科室名称
            m_objRoom.m_objRoomStyle.RoomTitle = objRow["roomname"].ToString().Trim();
            m_objRoom.m_mthRefresh_RoomTile();
            
            // 诊室的医生名称 
            m_objRoom.m_objRoomStyle.DocId = objRow["docid"].ToString().Trim();
            m_objRoom.m_objRoomStyle.DocTitle = objRow["docname"].ToString().Trim() + "医生";
            m_objRoom.m_mthRefresh_DocTitle();

            // Reloads the waiting list for the doctor that was just put on screen.
            m_mthRefresh(objRow["docid"].ToString().Trim());
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void m_mthRefresh(string p_strDocId)
        {
            // The query takes a list of doctor ids, so the single id is wrapped in one.
            List<string> lstDocId = new List<string>();
            lstDocId.Add(p_strDocId);
            
            DataTable tbPatInfo;

            Inf_clsSvc_CallLed_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
            tbPatInfo = objQuery.m_dtbGetWaitPatient_HY(lstDocId, true, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // 清除之前的队列
            m_objRoom.m_objRoomStyle.PatientList.Clear();
            // The list was already cleared above, but it is redrawn only when the query returns a
            // table.
            if (tbPatInfo != null)
            {
                for (int intRow = tbPatInfo.Rows.Count, i = 0; i < intRow; i++)
                {
                    DataRow dr = tbPatInfo.Rows[i];
                    WaitDiagPatient objPat = new WaitDiagPatient();
                    objPat.OrderNo = dr["orderno"].ToString().Trim();
                    objPat.RegisterNo = dr["registerno"].ToString().Trim();
                    objPat.PatientName = dr["patientname"].ToString().Trim();
                    objPat.Period = dr["period"].ToString().Trim();
                    objPat.RegType = dr["regtypename"].ToString().Trim();
                    // A patient counts as an appointment when registerid_vchr is non-empty.
                    objPat.IsAppointment = dr["registerid_vchr"].ToString() != "" ? true : false;
                    m_objRoom.m_objRoomStyle.PatientList.Add(objPat);
                }
                m_objRoom.m_mthRefesh_PatientList();
            }
        }

        private void frmLCDScreen_Single_Load(object sender, EventArgs e)
        {
            int intScreenWidth = 0;
            int intScreenHeight = 0;
            // A failed parse leaves 0, so missing size entries give a zero-sized window.
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\Location\\Width"), out intScreenWidth);
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\Location\\Height"), out intScreenHeight);
            this.Width = intScreenWidth;
            this.Height = intScreenHeight;

            int _intScreenLeft = 0;
            int _intScreenTop = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\Location\\Left"), out _intScreenLeft);
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\Location\\Top"), out _intScreenTop);
            this.SetDesktopLocation(_intScreenLeft, _intScreenTop);

            m_lblBottomTipText.Text = ConfigManager.m_strReadXmlLcd_HY("Screen\\BottomTipText\\Text");
            // Scrolling starts only when the tip text is non-blank, the bottom panel is visible
            // and the configured speed is positive.
            if (m_lblBottomTipText.Text.Trim() != string.Empty && pnlBottom.Visible)
            {
                int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\BottomTipText\\Speed"), out m_intSpeed);
                // 当有文字播放时才开启滚动字幕
                if (m_intSpeed > 0)
                {
                    m_tmrScroller.Enabled = true;
                }
            }

            m_objSoundHandler = new SoundPlayer();
            int _intTimes = 1;
            // TryParse writes 0 on failure, so the count is reset to 1; a parsed 0 or negative
            // value is kept as is.
            if (!int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\CallingText\\CallTimes"), out _intTimes))
            {
                _intTimes = 1;
            }
            m_objSoundHandler.m_IntTimes = _intTimes;

            // 右边部分的宽度
            int _intRoomWidth = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\RoomWidth"), out _intRoomWidth);

            // 中间部分的高度
            int _intCallingTextHeight = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\CallingText\\Height"), out _intCallingTextHeight);

            // 字体长相
            string _strFontName = ConfigManager.m_strReadXmlLcd_HY("Screen\\CallingText\\FontName");
            float _fltFontSize = 0f;
            // 字体大小
            float.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\CallingText\\FontSize"), out _fltFontSize);
            // 字体样式
            int _intFontStyle = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\CallingText\\FontStyle"), out _intFontStyle);

            this.pnlTopRight.Width = _intRoomWidth;
            this.pnlMiddle01.Height = _intCallingTextHeight;
            this.pnlMiddle02.Height = _intCallingTextHeight;
            this.pnlMiddle03.Height = _intCallingTextHeight;
            // A font size that is missing or not positive falls back to the label's current size;
            // FontStyle 1 means bold, any other value regular.
            Font callTextFont = new Font(_strFontName, _fltFontSize > 0 ? _fltFontSize : m_lblCallPat01.Font.Size, _intFontStyle == 1 ? FontStyle.Bold : FontStyle.Regular);
            this.m_lblCallPat01.Font = callTextFont;
            this.m_lblCallPat02.Font = callTextFont;
            this.m_lblCallPat03.Font = callTextFont;

            // Must come before the RefreshTime check below, which reads this style.
            m_objRoom.m_objRoomStyle = ucDocRoom.m_mthGetRoomStyle_Lcd_Single();
            pnlTopRight.Controls.Add(m_objRoom);


            // Lower-cased so the type matches regardless of case; "avi" and "flv" both use the FLV
            // player, and any other type leaves the left panel empty.
            string _strFilePlayType = ConfigManager.m_strReadXmlLcd_HY("Screen\\PlayFile\\Type").ToLower();
            // 动态播放文件路径
            string _strPlayFilePath = ConfigManager.ConfigPath + "\\play\\" + ConfigManager.m_strReadXmlLcd_HY("Screen\\PlayFile\\Name");

            switch (_strFilePlayType)
            {
                case "avi":
                case "flv":
                    ucPlayFlv _ctlFlvCore = new ucPlayFlv(_strPlayFilePath);
                    _ctlFlvCore.Dock = DockStyle.Fill;
                    pnlTopLeft.Controls.Add(_ctlFlvCore);
                    break;
                case "ppt":
                    ucPlayPpt _ctlPlayPptCore = new ucPlayPpt(_strPlayFilePath);
                    _ctlPlayPptCore.Dock = DockStyle.Fill;
                    pnlTopLeft.Controls.Add(_ctlPlayPptCore);
                    break;
                default:
                    break;
            }


            string _strAreaId = ConfigManager.m_strReadXmlLcd_HY("Screen\\WaitRoom\\AreaId");
            long _lngResult = -1;
            // With no area id the doctor table stays null and every refresh tick returns at once.
            if (_strAreaId != string.Empty)
            {
                Inf_clsSvc_CallLed_Query objCallLed = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                _lngResult = objCallLed.m_lngAreaDoc(_strAreaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbCurrentAredDoc);
                // On failure the form stops here, so neither the refresh nor the call-rotation
                // timer is started.
                if (_lngResult < 1 || m_dtbCurrentAredDoc.Rows.Count == 0)
                {
                    clsMessageBox.Show("查询诊区ID下的医生信息失败，请重新维护设置并在完成维护后重开界面窗体！");
                    return;
                }
            }

            // The first tick is run directly so the room fills before the first interval;
            // RefreshTime is in seconds, e.g. 10 gives 10000 ms.
            if (m_objRoom.m_objRoomStyle.RefreshTime > 0)
            {
                // 刷新时间大于0时才进行刷新
                // 第一次初始化界面
                m_tmrRefresh_Tick(null, null);

                m_tmrRefresh.Interval = m_objRoom.m_objRoomStyle.RefreshTime * 1000;
                m_tmrRefresh.Enabled = true;
            }

            int _intScrollerTimes = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_HY("Screen\\CallingText\\ScrollTimes"), out _intScrollerTimes);
            // ScrollTimes is in seconds; 0 or an unparsable value leaves the call lines without
            // timed rotation.
            if (_intScrollerTimes > 0)
            {
                this.m_tmrScroller_call.Interval = _intScrollerTimes * 1000;
                this.m_tmrScroller_call.Enabled = true;
            }
        }

        private void frmLCDScreen_HY_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_tmrRefresh.Enabled = false;
            m_tmrScroller.Enabled = false;
            // 释放 
            foreach (Control objControl in this.pnlTopLeft.Controls)
            {
                // Exact type comparison, so only these two player types are stopped and disposed.
                if (objControl.GetType() == typeof(ucPlayFlv))
                {
                    ucPlayFlv objFlv = objControl as ucPlayFlv;
                    objFlv.Stop();
                    objFlv.Dispose();
                    objFlv = null;
                }
                else if (objControl.GetType() == typeof(ucPlayPpt))
                {
                    ucPlayPpt objPpt = objControl as ucPlayPpt;
                    objPpt.Stop();
                    objPpt.Dispose();
                    objPpt = null;
                }
            }
            
            Point _oblPoint = PointToScreen(this.Location);
            // Saves the desktop position so the next Load restores it from the same Left and Top
            // keys.
            ConfigManager.m_strWriteXmlLcd_HY("Screen\\Location\\Left", DesktopLocation.X.ToString());
            ConfigManager.m_strWriteXmlLcd_HY("Screen\\Location\\Top", DesktopLocation.Y.ToString());
        }

        #endregion

        #region <自定义方法>
        /// <summary>
        /// Runs on the worker thread started by Call; any argument that is not a call info object
        /// is ignored.
        /// </summary>
        private void m_mthPlaySoundSequence(object p_objSoundText)
        {
            if (!(p_objSoundText is clsVO_CallInfo))
            {
                return;
            }
            clsVO_CallInfo _objCallVO = p_objSoundText as clsVO_CallInfo;
            if (_objCallVO == null)
            {
                return;    
            }
            // The local copy keeps this call working with the same player even if Close nulls the
            // field meanwhile.
            SoundPlayer _objSoundHandler = m_objSoundHandler;
            if (_objSoundHandler != null)
            {
                // Locking the player makes concurrent calls wait, so announcements never overlap.
                lock (_objSoundHandler)
                {
                    // 获取医生的病人信息
                    // m_objCallLock keeps the rotation timer from reading the list while it changes.
                    lock (m_objCallLock)
                    {
                        // A doctor's first call appends it to the rotation with an empty text.
                        if (!m_dictCallPat.ContainsKey(_objCallVO.m_strDoctorId))
                        {
                            m_lstDocId.Add(_objCallVO.m_strDoctorId);
                            m_dictCallPat.Add(_objCallVO.m_strDoctorId, "");
                        }
                    }

                    string _strCall = string.Empty;
                    // Displayed form, e.g. call no "A12", order "5", name and room give
                    // 请A12(5)号<name>到<room>诊室就诊; the spoken form below drops the order number and
                    // brackets the room.
                    StringBuilder _stbCallPat = new StringBuilder(63 * 2);
                    if (_objCallVO.m_objCurrentPatient != null)
                    {
                        _stbCallPat.Append("请");
                        _stbCallPat.Append(_objCallVO.m_objCurrentPatient.m_strCallNo);
                        _stbCallPat.Append("(").Append(_objCallVO.m_objCurrentPatient.m_strOrderNo).Append(")号");
                        _stbCallPat.Append(_objCallVO.m_objCurrentPatient.m_strPatientName);
                        _stbCallPat.Append("到");
                        _stbCallPat.Append(_objCallVO.m_strRoomName);
                        _stbCallPat.Append("诊室就诊");

                        _strCall = string.Format("请{0}号{1}到【{2}】诊室就诊 ",
                           _objCallVO.m_objCurrentPatient.m_strCallNo, _objCallVO.m_objCurrentPatient.m_strPatientName, _objCallVO.m_strRoomName);
                    }
                    // With no current patient the doctor's line becomes empty and nothing is
                    // spoken.
                    lock (m_objCallLock)
                    {
                        m_dictCallPat[_objCallVO.m_strDoctorId] = _stbCallPat.ToString().Trim();

                        int _intIndex = m_lstDocId.IndexOf(_objCallVO.m_strDoctorId);
                        // Sets the start one before the called doctor, so the increment in
                        // m_mthScroller puts that doctor on the first line. This only works with more
                        // than three doctors; otherwise the start is reset to 0. Index 0 sets the
                        // start to -1.
                        if (_intIndex >= 0)
                        {
                            m_intNextCall = _intIndex - 1;
                        }
                        m_blnIsCalling = true;
                    }

                    // Redraws the lines at once so the called doctor appears before the
                    // announcement plays.
                    m_mthScroller();

                    if (!string.IsNullOrEmpty(_strCall))
                    {
                        // The video is muted only around the play call and unmuted right after it.
                        m_mthSetFlvMute(true);
                        _objSoundHandler.m_mthPlaySoundSequenceEvent_hy(_strCall);
                        m_mthSetFlvMute(false);
                    }
                    m_blnIsCalling = false;
                }

            }
        }

        /// <summary>
        /// Unmutes the video, then ends the asynchronous delegate call that produced this result.
        /// </summary>
        private void m_mthCallBack(IAsyncResult iAResult)
        {
            m_mthSetFlvMute(false);
            AsyncResult asr = iAResult as AsyncResult;
            StringParamDelegate pc = asr.AsyncDelegate as StringParamDelegate;
            pc.EndInvoke(iAResult);
        }

        private delegate void SetTextCallback(Label p_objLabel, string p_strText);

        /// <summary>
        /// Labels are changed from call worker threads as well, so the set is marshalled to the UI
        /// thread when needed.
        /// </summary>
        private void SetText_Invoke(Control p_objCtl, string p_strText)
        {
            if (p_objCtl.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(m_mthSetText);
                this.Invoke(d, new object[] { p_objCtl, p_strText });
            }
            else
            {
                m_mthSetText(p_objCtl, p_strText);
            }
        }

        private void m_mthSetText(Control p_objCtl, string p_strText)
        {
            p_objCtl.Text = p_strText;
        }

        /// <summary>
        /// Moves the tip left each tick; once it is fully past the left edge it restarts near the
        /// form's right edge, e.g. speed 5 moves it 5 px per tick.
        /// </summary>
        private void m_tmrScroller_Tick(object sender, EventArgs e)
        {
            m_lblBottomTipText.Left -= m_intSpeed;
            if (m_lblBottomTipText.Right < 0)
            {
                m_lblBottomTipText.Left = this.Right - m_intSpeed;
            }
        }
        /// <summary>
        /// Only the first control of the left panel is checked, so a PPT player or an empty panel
        /// is left untouched.
        /// </summary>
        private void m_mthSetFlvMute(bool p_blnIsMute)
        {
            ucPlayFlv _ctlFlvCore = null;
            if (pnlTopLeft.Controls.Count > 0)
            {
                if (pnlTopLeft.Controls[0] is ucPlayFlv)
                {
                    _ctlFlvCore = pnlTopLeft.Controls[0] as ucPlayFlv;
                    _ctlFlvCore.IsMute = p_blnIsMute; 
                }
            }
        }

        private void m_tmrScroller_call_Tick(object sender, EventArgs e)
        {
            lock (m_objCallLock)
            {
                // Skipped while a call is in progress so the fresh call stays on the first line
                // until the next tick.
                if (!m_blnIsCalling)
                {
                    m_mthScroller();   
                }
            }
        }

        /// <summary>
        /// Fills up to three lines with consecutive doctors from m_intNextCall, wrapping at the end
        /// of the list and stopping once an index repeats.
        /// </summary>
        private void m_mthScroller()
        {
            if (m_lstDocId.Count == 0)
            {
                return;   
            }
            List<int> _lstRead = new List<int>();
            // More than three doctors rotate one step per call; three or fewer always start at 0,
            // so all fit without rotating.
            if (m_lstDocId.Count > 3)
            {
                m_intNextCall++;
            }
            else
            {
                m_intNextCall = 0;
            }
            if (m_intNextCall > m_lstDocId.Count - 1)
            {
                m_intNextCall = 0;
            }

            // Example with 5 doctors and start 3: lines get 3, 4, 0; with 2 doctors lines get 0, 1
            // and the third line keeps its old text.
            int _intTemp = m_intNextCall;
            this.SetText_Invoke(this.m_lblCallPat01, m_dictCallPat[m_lstDocId[_intTemp]]);
            _lstRead.Add(_intTemp);
            _intTemp += 1;
            if (_intTemp > m_lstDocId.Count - 1)
            {
                _intTemp = 0;
            }
            if (_lstRead.Contains(_intTemp))
            {
                return;
            }
            this.SetText_Invoke(this.m_lblCallPat02, m_dictCallPat[m_lstDocId[_intTemp]]);
            _lstRead.Add(_intTemp);
            _intTemp += 1;
            if (_intTemp > m_lstDocId.Count - 1)
            {
                _intTemp = 0;
            }
            if (_lstRead.Contains(_intTemp))
            {
                return;
            }
            this.SetText_Invoke(this.m_lblCallPat03, m_dictCallPat[m_lstDocId[_intTemp]]);
        }


        #region interface of infScreenInterface
        public void Call(clsVO_CallInfo p_objCallInfo)
        {
            // Each call gets its own thread so the UI is not held during playback; the player lock
            // queues concurrent calls.
            Thread _objThread = new Thread(m_mthPlaySoundSequence);
            _objThread.Start(p_objCallInfo);
        }

        public void Clean()
        {

        }


        /// <summary>
        /// Only the first call closes the form; later calls find the player null and do nothing.
        /// </summary>
        public void Close()
        {
            if (m_objSoundHandler != null)
            {
                m_objSoundHandler = null;
                base.Close();
            }
        }

        void infScreenInterface.Show()
        {
            this.Show();
        }


        #endregion
        #endregion

    }
}
