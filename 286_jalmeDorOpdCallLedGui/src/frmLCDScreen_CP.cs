/*
 * Runs a borderless waiting-room screen with two parts. The upper panel holds a grid of ucDocRoom
 * tiles, one per doctor of a configured area, and the lower table holds three labels that rotate
 * through the latest call texts. Load reads size, position, layout and fonts from the Lcd_CP
 * settings, queries the area's doctors once, then starts the refresh and scroller timers. The
 * refresh timer fills each tile with its doctor's waiting patients. Call hands each call to a new
 * thread that builds the display text, adds the doctor to a rotation list and plays the spoken
 * text. The scroller reads that rotation list and text map under m_objCallLock, which the call
 * threads and the refresh also take.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Call.Led_3y_New;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public class frmLCDScreen_CP : Form, infScreenInterface
    {
        /// <summary>
        /// Matches m_mthSetText so SetText_Invoke can pass a text update to the form's thread
        /// through Invoke.
        /// </summary>
        private delegate void SetTextCallback(Label p_objLabel, string p_strText);

        /// <summary>
        /// Runs m_mthRefresh every RefreshTime seconds; Load enables it only when RefreshTime is
        /// positive, and FormClosing turns it off.
        /// </summary>
        private System.Windows.Forms.Timer m_tmrRefresh;
        private Panel pnlTop;

        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Rotates call texts through the three labels every ScrollTimes seconds; Load never
        /// enables it when that setting is missing or not positive.
        /// </summary>
        private System.Windows.Forms.Timer m_tmrScroller;
        private Panel pnlCallPat01;
        private Label label1;
        private Label m_lblCallPat01;
        private Panel panel2;
        private Label m_lblCallPat03;
        private Label label5;
        private Panel panel1;
        private Label m_lblCallPat02;
        private Label label3;
        private Label label6;
        private Label label4;
        private Label label2;
        /// <summary>
        /// Created in Load with its repeat count; Close sets it to null, after which later call
        /// threads skip playback and later Close calls do nothing.
        /// </summary>
        private SoundPlayer m_objSoundHandler = null;//叫号语音处理对象

        /// <summary>
        /// One row per doctor with roomname, docid and docname, filled in Load; stays null when no
        /// AreaId is set, so tiles get no doctors and m_mthRefresh returns at once.
        /// </summary>
        private DataTable m_dtbCurrentAredDoc = null;

        /// <summary>
        /// Rotation order for the scroller: a doctor ID is appended the first time a call with a
        /// patient arrives, and the list is cleared when a refresh finds nobody waiting.
        /// </summary>
        private List<string> m_lstDocId = new List<string>();
        /// <summary>
        /// Doctor ID to the display text of that doctor's latest call; an empty string blanks that
        /// line.
        /// </summary>
        private Dictionary<string, string> m_dictCallPat = new Dictionary<string, string>();
        /// <summary>
        /// Index into m_lstDocId of the first line the scroller shows; starts at -1 so the first
        /// increment gives 0.
        /// </summary>
        private int m_intNextCall = -1;
        /// <summary>
        /// Guards m_lstDocId, m_dictCallPat and m_intNextCall, which the UI thread and the call
        /// threads both touch.
        /// </summary>
        private readonly object m_objCallLock = new object();

        private System.ComponentModel.IContainer components = null;

        public frmLCDScreen_CP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every setting is read with TryParse, so a missing or unreadable value becomes 0 and is
        /// applied as it is, for size, position and room list height alike.
        /// </summary>
        private void frmLCDScreen_CP_Load(object sender, EventArgs e)
        {
            int intWidth = 0;
            int intHeight = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Location\\Width"), out intWidth);
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Location\\Height"), out intHeight);
            this.Width = intWidth;
            this.Height = intHeight;

            // 加载时窗口位置
            int intLeft = 0;
            int intTop = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Location\\Left"), out intLeft);
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Location\\Top"), out intTop);
            // Restores the position that FormClosing saved last time.
            this.SetDesktopLocation(intLeft, intTop);

            //诊室显示区域高度读取
            int intRoomListHeight = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\RoomListHeight"), out intRoomListHeight);
            this.pnlTop.Height = intRoomListHeight;

            //创建叫号对象
            m_objSoundHandler = new SoundPlayer();

            //重复播报次数
            int intTimes = 1;
            // A missing or non-numeric CallTimes gives one announcement; a parsed value, even 0,
            // is kept.
            if (!int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Calling\\CallTimes"), out intTimes))
            {
                intTimes = 1;
            }
            m_objSoundHandler.m_IntTimes = intTimes;

            #region 诊室内候诊名单
            //获取诊区内的诊室基本信息
            string strAreaId = ConfigManager.m_strReadXmlLcd_CP("Screen\\WaitRoom\\AreaId");
            long lngRes = -1;
            // With an empty AreaId the query is skipped; the grid is still built, but every tile
            // stays without a doctor.
            if (strAreaId != string.Empty)
            {
                Inf_clsSvc_CallLed_Query objCallLedObj =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                lngRes = objCallLedObj.m_lngAreaDoc(strAreaId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out this.m_dtbCurrentAredDoc);

                // On a failed or empty query Load returns here, so no tiles are built, neither
                // timer starts and the call labels keep their designer fonts.
                if (lngRes < 1 || m_dtbCurrentAredDoc.Rows.Count == 0)
                {
                    Pub.Utility.clsMessageBox.Show("查询诊区ID下的医生信息失败，请重新维护设置并在完成维护后重开界面窗体！");
                    return;
                }
            }

            // Row and column counts and the refresh period all come from the Lcd_CP room style.
            RoomStyle objRoomStyle = ucDocRoom.m_mthGetRoomStyle_Lcd_CP();
            int intSpace = 5; // 诊室之间的界限空隙
            int intRowCount = objRoomStyle.RowCount;
            int intColCount = objRoomStyle.ColumnCount;

            int intTotalCount = intRowCount * intColCount;
            // A zero row or column count builds no tiles.
            if (intTotalCount > 0)
            {
                // 按照显示比列显示诊室列表（行数 * 列数 = 诊室数量），空出诊室间界限空隙
                int intRoomWidth = (this.pnlTop.Width - (intColCount + 1) * intSpace) / intColCount;
                int intRoomHeight = (this.pnlTop.Height - (intColCount - 1) * intSpace) / intRowCount;

                int intRoomLeft = intSpace;
                int intRoomTop = intSpace;
                // Running cell index in row-major order, so the nth tile gets the nth doctor row:
                // in a 2x3 grid with 4 doctors, cells 0 to 3 get doctors and cells 4 and 5 stay
                // empty, and doctors beyond the cell count get no tile.
                int intCurrRow = -1;

                for (int intRow = 0; intRow < intRowCount; intRow++)
                {
                    intRoomLeft = intSpace;
                    for (int intCol = 0; intCol < intColCount; intCol++)
                    {
                        ucDocRoom objUcDocRoom = new ucDocRoom();
                        objUcDocRoom.ListColumnVisible = true;
                        objUcDocRoom.ShowRegType = true;
                        objUcDocRoom.m_objRoomStyle = ucDocRoom.m_mthGetRoomStyle_Lcd_CP();
                        objUcDocRoom.Width = intRoomWidth;
                        objUcDocRoom.Height = intRoomHeight;
                        objUcDocRoom.Left = intRoomLeft;
                        objUcDocRoom.Top = intRoomTop;

                        // 诊室间界限空隙
                        intRoomLeft += intRoomWidth + intSpace;

                        // 加载诊室医生数据
                        intCurrRow += 1;
                        if (this.m_dtbCurrentAredDoc != null && intCurrRow < this.m_dtbCurrentAredDoc.Rows.Count)
                        {
                            DataRow dtrDoc = this.m_dtbCurrentAredDoc.Rows[intCurrRow];
                            objUcDocRoom.m_objRoomStyle.RoomTitle = dtrDoc["roomname"].ToString().Trim();
                            objUcDocRoom.m_mthRefresh_RoomTile();
                            // m_mthRefresh collects this DocId to query and filter waiting
                            // patients; tiles without one are left out of the query.
                            objUcDocRoom.m_objRoomStyle.DocId = dtrDoc["docid"].ToString().Trim();
                            objUcDocRoom.m_objRoomStyle.DocTitle = dtrDoc["docname"].ToString().Trim() + "医生";
                            objUcDocRoom.m_mthRefresh_DocTitle();
                        }

                        this.pnlTop.Controls.Add(objUcDocRoom);
                    }

                    // 诊室间界限空隙
                    intRoomTop += intRoomHeight + intSpace;
                }
            }
            #endregion

            // One refresh runs at once so tiles fill before the first tick, then it repeats every
            // RefreshTime seconds.
            if (objRoomStyle.RefreshTime > 0)
            {
                m_tmrRefresh_Tick(null, null);

                this.m_tmrRefresh.Interval = objRoomStyle.RefreshTime * 1000;
                this.m_tmrRefresh.Enabled = true;
            }

            //显示呼叫的字体设置
            string strCallingFontName = ConfigManager.m_strReadXmlLcd_CP("Screen\\Calling\\FontName");

            float fltCallingFontSize = 0;
            float.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Calling\\FontSize"), out fltCallingFontSize);

            int intCallingFontStyle = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Calling\\FontStyle"), out intCallingFontStyle);
            // Size falls back to the label's current size when FontSize is unreadable or not
            // positive; FontStyle 1 gives bold and any other value regular. One Font object is
            // shared by the three labels.
            Font fntCalling = new Font(strCallingFontName, fltCallingFontSize > 0 ? fltCallingFontSize : m_lblCallPat01.Font.Size, intCallingFontStyle == 1 ? FontStyle.Bold : FontStyle.Regular);
            m_lblCallPat01.Font = fntCalling;
            m_lblCallPat02.Font = fntCalling;
            m_lblCallPat03.Font = fntCalling;

            //滚动播报前，停顿时间（秒）
            int intSrollTimes = 0;
            int.TryParse(ConfigManager.m_strReadXmlLcd_CP("Screen\\Calling\\ScrollTimes"), out intSrollTimes);
            // The scroller interval is ScrollTimes seconds.
            if (intSrollTimes > 0)
            {
                this.m_tmrScroller.Interval = intSrollTimes * 1000;
                this.m_tmrScroller.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the refresh timer and writes the desktop position back to the settings, where the
        /// next Load reads it; the size is not written back.
        /// </summary>
        private void frmLCDScreen_CP_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_tmrRefresh.Enabled = false;
            //记录窗口位置
            Point globalLocation = this.PointToScreen(this.Location);
            ConfigManager.m_strWriteXmlLcd_CP("Screen\\Location\\Left", this.DesktopLocation.X.ToString());
            ConfigManager.m_strWriteXmlLcd_CP("Screen\\Location\\Top", this.DesktopLocation.Y.ToString());
        }

        #region 播放叫号语音

        /// <summary>
        /// Runs on a worker thread started by Call. The sound handler lock serializes announcements,
        /// and m_objCallLock guards m_lstDocId and m_dictCallPat.
        /// </summary>
        private void m_mthPlaySoundSequence(object p_objSoundText)
        {
            if (p_objSoundText is clsVO_CallInfo)
            {
                clsVO_CallInfo objCallInfo = p_objSoundText as clsVO_CallInfo;
                if (objCallInfo == null) { return; }
                // Works on a local copy, so a Close that nulls the field during playback does not
                // change the object locked and used here.
                SoundPlayer objSoundHandler = m_objSoundHandler;
                if (objSoundHandler != null)
                {
                    lock (objSoundHandler)
                    {
                        string strSoundText = string.Empty;

                        StringBuilder objCallStroy = new StringBuilder(126);
                        #region 病人病历号转语音
                        // Without a current patient no text is built and nothing plays; the empty
                        // text stored at 256 blanks that doctor's line, and a doctor missing from
                        // m_lstDocId then only gains a map entry.
                        if (objCallInfo.m_objCurrentPatient != null)
                        {
                            // A doctor joins the rotation on a call with a patient when not yet in
                            // the rotation list. Later calls only replace the text.
                            lock (m_objCallLock)
                            {
                                if (!this.m_lstDocId.Contains(objCallInfo.m_strDoctorId))
                                {
                                    this.m_lstDocId.Add(objCallInfo.m_strDoctorId);
                                    this.m_dictCallPat[objCallInfo.m_strDoctorId] = "";
                                }
                            }

                            // The display text carries registration type, date space, order
                            // number, patient name and room, plus the next waiting patient when
                            // one is given; the spoken text at 251 carries only the call number
                            // and room.
                            objCallStroy.Append("    请");
                            objCallStroy.Append(objCallInfo.m_objCurrentPatient.m_strRegTypeName);
                            objCallStroy.Append(objCallInfo.m_objCurrentPatient.m_strRegDateSpace);
                            objCallStroy.Append(objCallInfo.m_objCurrentPatient.m_strOrderNo);
                            objCallStroy.Append("号");
                            objCallStroy.Append(objCallInfo.m_objCurrentPatient.m_strPatientName);
                            objCallStroy.Append("到");
                            objCallStroy.Append(objCallInfo.m_strRoomName);
                            objCallStroy.Append("就诊");
                            if (objCallInfo.m_objNextPatient != null)
                            {
                                objCallStroy.Append("，");
                                objCallStroy.Append(objCallInfo.m_objNextPatient.m_strRegTypeName);
                                objCallStroy.Append(objCallInfo.m_objNextPatient.m_strRegDateSpace);
                                objCallStroy.Append(objCallInfo.m_objNextPatient.m_strPatientName);
                                objCallStroy.Append("候诊");
                            }
                            objCallStroy.Append("。");

                            strSoundText = string.Format("请{0}号{1}到【{2}】诊室就诊 ", objCallInfo.m_objCurrentPatient.m_strCallNo, "", objCallInfo.m_strRoomName);

                        }
                        // Written under the lock so the scroller never reads the map mid-update;
                        // Trim drops the leading spaces.
                        lock (m_objCallLock)
                        {
                            this.m_dictCallPat[objCallInfo.m_strDoctorId] = objCallStroy.ToString().Trim();
                        }
                        #endregion

                        // Playback is requested while the handler lock is still held, so
                        // concurrent call threads reach it one at a time.
                        if (!string.IsNullOrEmpty(strSoundText))
                        {
                            objSoundHandler.m_mthPlaySoundSequenceEvent(strSoundText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Completes an asynchronous StringParamDelegate call with EndInvoke, which rethrows any
        /// exception that call raised.
        /// </summary>
        private void m_mthCallBack(IAsyncResult iAResult)
        {
            AsyncResult objAsynObj = (iAResult as AsyncResult);

            StringParamDelegate objStringDel = objAsynObj.AsyncDelegate as StringParamDelegate;
            objStringDel.EndInvoke(iAResult);
        }
        #endregion

        /// <summary>
        /// Sets a control's text from any thread; off the form's thread, this.Invoke blocks until
        /// the form's thread has run m_mthSetText.
        /// </summary>
        private void SetText_Invoke(Control p_objCtl, string p_strText)
        {
            if (p_objCtl.InvokeRequired)
            {
                // Create a delegate that calls this function  
                // again but in the correct thread.  
                SetTextCallback d = new SetTextCallback(m_mthSetText);

                // Invoke the delegate passing the desired   
                // control and text.  
                this.Invoke(d, new object[] { p_objCtl, p_strText });
            }
            else
            {
                this.m_mthSetText(p_objCtl, p_strText);
            }
        }

        private void m_mthSetText(Control p_objCtl, string p_strText)
        {
            p_objCtl.Text = p_strText;
        }
        private void m_tmrRefresh_Tick(object sender, EventArgs e)
        {
            m_mthRefresh();
        }



        #region infScreenInterface 成员

        /// <summary>
        /// Forwards to the Form's own border style.
        /// </summary>
        FormBorderStyle infScreenInterface.FormBorderStyle
        {
            get
            {
                return base.FormBorderStyle;
            }
            set
            {
                base.FormBorderStyle = value;
            }
        }

        /// <summary>
        /// Forwards to the Form's own visibility.
        /// </summary>
        bool infScreenInterface.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        /// <summary>
        /// Shows the form through the Form base.
        /// </summary>
        void infScreenInterface.Show()
        {
            base.Show();
        }


        #endregion

        /// <summary>
        /// Queries waiting patients once for all tile doctors, then gives each tile its own sorted
        /// rows and blanks the call text of any doctor with nobody waiting.
        /// </summary>
        public void m_mthRefresh()
        {
            // Without a doctor table nothing is queried and the tiles keep their lists.
            if (this.m_dtbCurrentAredDoc == null || this.m_dtbCurrentAredDoc.Rows.Count == 0) { return; }

            #region 界面刷新
            //获取诊室候诊病人列表
            List<string> lstDocId = new List<string>();

            foreach (Control ctlUc in this.pnlTop.Controls)
            {
                if (ctlUc.GetType() == typeof(ucDocRoom))
                {
                    ucDocRoom objTmpUc = ctlUc as ucDocRoom;
                    if (!string.IsNullOrEmpty(objTmpUc.m_objRoomStyle.DocId))
                    {
                        lstDocId.Add(objTmpUc.m_objRoomStyle.DocId);
                    }
                }
            }
            Inf_clsSvc_CallLed_Query objCallLedObj =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
            DataTable dtbWait = objCallLedObj.m_dtbGetWaitPatient(lstDocId, true);

            // With nobody waiting anywhere the rotation list is emptied, so the next scroller tick
            // blanks label 1; m_dictCallPat keeps its keys.
            if (dtbWait.Rows.Count < 1)
            {
                lock (m_objCallLock)
                {
                    this.m_lstDocId.Clear();
                }
                this.SetText_Invoke(this.m_lblCallPat01, "");
            }
            foreach (Control ctlUc in this.pnlTop.Controls)
            {
                if (ctlUc.GetType() == typeof(ucDocRoom))
                {
                    ucDocRoom objTmpUc = ctlUc as ucDocRoom;
                    objTmpUc.m_objRoomStyle.PatientList.Clear();

                    // The same DefaultView is filtered again for each tile, so its rows are read
                    // before the next tile changes the filter.
                    DataView dtvWait = dtbWait.DefaultView;
                    // Single quotes are doubled for the RowFilter literal, and a null DocId
                    // filters on an empty string.
                    dtvWait.RowFilter = " docid = '" + (objTmpUc.m_objRoomStyle.DocId ?? string.Empty).Replace("'", "''") + "'";
                    dtvWait.Sort = " sort asc ";
                    int intWaitCount = dtvWait.Count;
                    // A doctor with no waiting patients has the latest call text blanked but stays
                    // in the rotation list.
                    if (intWaitCount == 0)  //医生的候诊为0
                    {
                        lock (m_objCallLock)
                        {
                            if (m_dictCallPat.ContainsKey(objTmpUc.m_objRoomStyle.DocId))
                            {
                                m_dictCallPat[objTmpUc.m_objRoomStyle.DocId] = "";
                            }
                        }
                    }
                    for (int i = 0; i < intWaitCount; i++)
                    {
                        DataRowView dtrWait = dtvWait[i];
                        WaitDiagPatient objWP = new WaitDiagPatient();
                        objWP.OrderNo = dtrWait["orderno"].ToString().Trim(); //报到序号
                        objWP.RegisterNo = dtrWait["registerno"].ToString().Trim();//病历号（登记编码）
                        objWP.PatientName = dtrWait["patientname"].ToString().Trim(); //病人姓名
                        objWP.Period = dtrWait["period"].ToString().Trim(); //预约时间
                        objWP.RegType = dtrWait["regtypename"].ToString().Trim();
                        objTmpUc.m_objRoomStyle.PatientList.Add(objWP);
                    }
                    // Redraws the tile from the PatientList just rebuilt.
                    objTmpUc.m_mthRefesh_PatientList();
                }
            }
            #endregion
        }

        /// <summary>
        /// 滚动显示叫号信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tmrScroller_Tick(object sender, EventArgs e)
        {
            // Shows up to three entries of m_lstDocId from m_intNextCall on, wrapping round the
            // list and stopping before an entry repeats.
            lock (m_objCallLock)
            {
            if (this.m_lstDocId.Count == 0) 
            {
                this.SetText_Invoke(this.m_lblCallPat01, "");
                return; 
            }
            List<int> lstTime = new List<int>();
            // With more than three doctors the start moves one place per tick, so five doctors
            // show 0,1,2 then 1,2,3 up to 4,0,1 before wrapping; with three or fewer all fit and
            // the start stays 0.
            if (this.m_lstDocId.Count > 3) { this.m_intNextCall++; }
            else { this.m_intNextCall = 0; }
            
            // Wraps to 0 past the end, which also covers a list that shrank since the last tick.
            if (this.m_intNextCall > this.m_lstDocId.Count - 1) { this.m_intNextCall = 0; }
            int intCall = this.m_intNextCall;
            
            //第1条
            this.SetText_Invoke(this.m_lblCallPat01, this.m_dictCallPat[this.m_lstDocId[intCall]]);
            lstTime.Add(intCall);

            intCall++;
            if (intCall > this.m_lstDocId.Count - 1) { intCall = 0; }
            // With two doctors the third index wraps back to 0, already shown, so label 2 is the
            // last one written.
            if (lstTime.Contains(intCall)) { return; }  //循环了一轮则跳出该过程

            //第2条
            this.SetText_Invoke(this.m_lblCallPat02, this.m_dictCallPat[this.m_lstDocId[intCall]]);
            lstTime.Add(intCall);

            intCall++;
            if (intCall > this.m_lstDocId.Count - 1) { intCall = 0; }
            if (lstTime.Contains(intCall)) { return; }

            //第3条
            this.SetText_Invoke(this.m_lblCallPat03, this.m_dictCallPat[this.m_lstDocId[intCall]]);
            }

        }

        #region infScreenInterface 成员


        /// <summary>
        /// Each call runs on a new thread so the form's thread is not held by playback; threads
        /// started close together may reach the handler lock in either order.
        /// </summary>
        public void Call(clsVO_CallInfo p_objCallInfo)
        {
            System.Threading.Thread objThrad = new System.Threading.Thread(new ParameterizedThreadStart(m_mthPlaySoundSequence));
            objThrad.Start(p_objCallInfo);
        }

        /// <summary>
        /// Passes null to Call; the type check at 206 rejects null, so the thread ends without
        /// changing any text or playing sound.
        /// </summary>
        public void Clean()
        {
            this.Call(null);
        }

        /// <summary>
        /// Closes only while the sound handler is set; after the first call it is null, so later
        /// calls do nothing.
        /// </summary>
        new public void Close()
        {
            if (this.m_objSoundHandler != null)
            {
                this.m_objSoundHandler = null;
                base.Close();
            }
        }

        #endregion

        #region 界面设计
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that holds the two timers created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_lblCallPat03 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_lblCallPat02 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlCallPat01 = new System.Windows.Forms.Panel();
            this.m_lblCallPat01 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tmrScroller = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCallPat01.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tmrRefresh
            // 
            this.m_tmrRefresh.Tick += new System.EventHandler(this.m_tmrRefresh_Tick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor =  System.Drawing.Color.FromArgb(128,128,255);
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(838, 299);
            this.pnlTop.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetPartial;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCallPat01, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 299);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(838, 193);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(255,255,192);
            this.panel2.Controls.Add(this.m_lblCallPat03);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 132);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(826, 55);
            this.panel2.TabIndex = 11;
            // 
            // m_lblCallPat03
            // 
            this.m_lblCallPat03.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCallPat03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblCallPat03.Font = new System.Drawing.Font("宋体", 52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCallPat03.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblCallPat03.Location = new System.Drawing.Point(15, 0);
            this.m_lblCallPat03.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblCallPat03.Name = "m_lblCallPat03";
            this.m_lblCallPat03.Size = new System.Drawing.Size(811, 55);
            this.m_lblCallPat03.TabIndex = 6;
            this.m_lblCallPat03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Right;
            this.label6.Location = new System.Drawing.Point(826, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 55);
            this.label6.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 55);
            this.label5.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(255,255,192);
            this.panel1.Controls.Add(this.m_lblCallPat02);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(6, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(826, 53);
            this.panel1.TabIndex = 10;
            // 
            // m_lblCallPat02
            // 
            this.m_lblCallPat02.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCallPat02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblCallPat02.Font = new System.Drawing.Font("宋体", 52F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCallPat02.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblCallPat02.Location = new System.Drawing.Point(15, 0);
            this.m_lblCallPat02.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblCallPat02.Name = "m_lblCallPat02";
            this.m_lblCallPat02.Size = new System.Drawing.Size(811, 53);
            this.m_lblCallPat02.TabIndex = 6;
            this.m_lblCallPat02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Location = new System.Drawing.Point(826, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 53);
            this.label4.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 53);
            this.label3.TabIndex = 7;
            // 
            // pnlCallPat01
            // 
            this.pnlCallPat01.BackColor = System.Drawing.Color.FromArgb(255,255,192);
            this.pnlCallPat01.Controls.Add(this.m_lblCallPat01);
            this.pnlCallPat01.Controls.Add(this.label2);
            this.pnlCallPat01.Controls.Add(this.label1);
            this.pnlCallPat01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCallPat01.Location = new System.Drawing.Point(6, 6);
            this.pnlCallPat01.Name = "pnlCallPat01";
            this.pnlCallPat01.Size = new System.Drawing.Size(826, 55);
            this.pnlCallPat01.TabIndex = 9;
            // 
            // m_lblCallPat01
            // 
            this.m_lblCallPat01.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCallPat01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblCallPat01.Font = new System.Drawing.Font("宋体", 52F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCallPat01.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblCallPat01.Location = new System.Drawing.Point(15, 0);
            this.m_lblCallPat01.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblCallPat01.Name = "m_lblCallPat01";
            this.m_lblCallPat01.Size = new System.Drawing.Size(811, 55);
            this.m_lblCallPat01.TabIndex = 6;
            this.m_lblCallPat01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Right;
            this.label2.Location = new System.Drawing.Point(826, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 55);
            this.label2.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 55);
            this.label1.TabIndex = 7;
            // 
            // m_tmrScroller
            // 
            this.m_tmrScroller.Tick += new System.EventHandler(this.m_tmrScroller_Tick);
            // 
            // frmLCDScreen_CP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 492);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLCDScreen_CP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "分诊叫号屏";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLCDScreen_CP_FormClosing);
            this.Load += new System.EventHandler(this.frmLCDScreen_CP_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlCallPat01.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
