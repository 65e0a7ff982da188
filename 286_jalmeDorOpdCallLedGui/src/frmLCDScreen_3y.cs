using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Call.Led_3y_New;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// LCD 诊区叫号屏（3y）：上方显示当前呼叫，下方按诊室显示医生及候诊名单。
    /// 设置读 Opd.Call.Led\3y\Lcd_3Y.xml（Screen\Location\*, Screen\WaitRoom\AreaId, Screen\RoomCount,
    /// Screen\RefreshTime, Screen\CallingText\*）。
    /// </summary>
    public class frmLCDScreen_3y : Form, infScreenInterface
    {
        private Label m_lblTitle;
        private Label m_lblCalling;
        private TableLayoutPanel m_tlpRooms;
        private System.Windows.Forms.Timer m_tmrRefresh;

        /// <summary>
        /// 叫号语音处理对象
        /// </summary>
        private SoundPlayer m_objSoundHandler = null;

        /// <summary>
        /// 诊区医生（roomname, docid, docname）
        /// </summary>
        private DataTable m_dtbCurrentAredDoc = null;

        public frmLCDScreen_3y()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_lblTitle = new Label { Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White, Font = new Font("宋体", 28F, FontStyle.Bold), Name = "m_lblTitle" };
            m_lblCalling = new Label { Dock = DockStyle.Top, Height = 90, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Red, Font = new Font("宋体", 32F, FontStyle.Bold), Name = "m_lblCalling" };
            m_tlpRooms = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Black, Name = "m_tlpRooms" };
            m_tmrRefresh = new System.Windows.Forms.Timer();
            m_tmrRefresh.Interval = 30000;
            m_tmrRefresh.Tick += new EventHandler(m_tmrRefresh_Tick);

            this.BackColor = Color.Black;
            this.Controls.Add(m_tlpRooms);
            this.Controls.Add(m_lblCalling);
            this.Controls.Add(m_lblTitle);
            this.Name = "frmLCDScreen_3y";
            this.Text = "候诊叫号屏";
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(1024, 768);
            this.Load += new EventHandler(frmLCDScreen_3y_Load);
            this.FormClosing += new FormClosingEventHandler(frmLCDScreen_3y_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 读本屏设置
        /// </summary>
        protected virtual string m_strReadConfig(string p_strKey)
        {
            return ConfigManager.m_strReadXmlLcd_3Y(p_strKey);
        }

        /// <summary>
        /// 诊室数量未设置时的默认显示数
        /// </summary>
        protected virtual int DefaultRoomCount
        {
            get { return 4; }
        }

        private int m_intReadInt(string p_strKey, int p_intDefault)
        {
            int intValue;
            return int.TryParse(m_strReadConfig(p_strKey).Trim(), out intValue) ? intValue : p_intDefault;
        }

        private void frmLCDScreen_3y_Load(object sender, EventArgs e)
        {
            this.Left = m_intReadInt("Screen\\Location\\Left", this.Left);
            this.Top = m_intReadInt("Screen\\Location\\Top", this.Top);
            this.Width = m_intReadInt("Screen\\Location\\Width", this.Width);
            this.Height = m_intReadInt("Screen\\Location\\Height", this.Height);

            string strFontName = m_strReadConfig("Screen\\CallingText\\FontName").Trim();
            float fltFontSize;
            if (strFontName != string.Empty && float.TryParse(m_strReadConfig("Screen\\CallingText\\FontSize").Trim(), out fltFontSize) && fltFontSize > 0)
            {
                m_lblCalling.Font = new Font(strFontName, fltFontSize, FontStyle.Bold);
            }

            m_objSoundHandler = new SoundPlayer();
            m_objSoundHandler.m_IntTimes = m_intReadInt("Screen\\CallingText\\CallTimes", 1);

            m_mthLoadRooms();
            m_mthRefresh();

            int intRefresh = m_intReadInt("Screen\\RefreshTime", 30);
            if (intRefresh > 0)
            {
                m_tmrRefresh.Interval = intRefresh * 1000;
                m_tmrRefresh.Start();
            }
        }

        /// <summary>
        /// 按诊区取医生，每个诊室一个 ucDocRoom
        /// </summary>
        private void m_mthLoadRooms()
        {
            string strAreaId = m_strReadConfig("Screen\\WaitRoom\\AreaId").Trim();
            if (strAreaId != string.Empty)
            {
                try
                {
                    Inf_clsSvc_CallLed_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                    objQuery.m_lngAreaDoc(strAreaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbCurrentAredDoc);
                }
                catch (Exception objEx)
                {
                    LogError.m_mthWriteLogError("取诊区医生失败：" + objEx.Message);
                }
            }

            int intRoomCount = m_intReadInt("Screen\\RoomCount", DefaultRoomCount);
            if (intRoomCount < 1)
            {
                intRoomCount = 1;
            }
            m_tlpRooms.SuspendLayout();
            m_tlpRooms.Controls.Clear();
            m_tlpRooms.ColumnStyles.Clear();
            m_tlpRooms.RowCount = 1;
            m_tlpRooms.ColumnCount = intRoomCount;
            for (int i = 0; i < intRoomCount; i++)
            {
                m_tlpRooms.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / intRoomCount));
                ucDocRoom objRoom = new ucDocRoom();
                objRoom.Dock = DockStyle.Fill;
                objRoom.ListColumnVisible = true;
                objRoom.m_objRoomStyle = ucDocRoom.m_mthGetRoomStyle_Lcd_CP();
                if (m_dtbCurrentAredDoc != null && i < m_dtbCurrentAredDoc.Rows.Count)
                {
                    DataRow dtrDoc = m_dtbCurrentAredDoc.Rows[i];
                    objRoom.m_objRoomStyle.RoomTitle = dtrDoc["roomname"].ToString().Trim();
                    objRoom.m_objRoomStyle.DocId = dtrDoc["docid"].ToString().Trim();
                    objRoom.m_objRoomStyle.DocTitle = dtrDoc["docname"].ToString().Trim() + "医生";
                }
                objRoom.m_mthRefresh_RoomTile();
                objRoom.m_mthRefresh_DocTitle();
                m_tlpRooms.Controls.Add(objRoom, i, 0);
            }
            m_tlpRooms.ResumeLayout();
        }

        /// <summary>
        /// 刷新各诊室候诊名单
        /// </summary>
        private void m_mthRefresh()
        {
            List<string> lstDocId = new List<string>();
            foreach (Control ctlUc in m_tlpRooms.Controls)
            {
                ucDocRoom objRoom = ctlUc as ucDocRoom;
                if (objRoom != null && !string.IsNullOrEmpty(objRoom.m_objRoomStyle.DocId))
                {
                    lstDocId.Add(objRoom.m_objRoomStyle.DocId);
                }
            }
            if (lstDocId.Count == 0)
            {
                return;
            }

            DataTable dtbWait = null;
            try
            {
                Inf_clsSvc_CallLed_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                dtbWait = objQuery.m_dtbGetWaitPatient(lstDocId, true);
            }
            catch (Exception objEx)
            {
                LogError.m_mthWriteLogError("取候诊名单失败：" + objEx.Message);
            }
            if (dtbWait == null)
            {
                return;
            }

            foreach (Control ctlUc in m_tlpRooms.Controls)
            {
                ucDocRoom objRoom = ctlUc as ucDocRoom;
                if (objRoom == null)
                {
                    continue;
                }
                objRoom.m_objRoomStyle.PatientList.Clear();
                DataView dtvWait = new DataView(dtbWait);
                dtvWait.RowFilter = " docid = '" + (objRoom.m_objRoomStyle.DocId ?? string.Empty).Replace("'", "''") + "'";
                for (int i = 0; i < dtvWait.Count; i++)
                {
                    WaitDiagPatient objWP = new WaitDiagPatient();
                    objWP.OrderNo = dtvWait[i]["orderno"].ToString().Trim();
                    objWP.RegisterNo = dtvWait[i]["registerno"].ToString().Trim();
                    objWP.PatientName = dtvWait[i]["patientname"].ToString().Trim();
                    objWP.Period = dtvWait[i]["period"].ToString().Trim();
                    objWP.RegType = dtvWait[i]["regtypename"].ToString().Trim();
                    objRoom.m_objRoomStyle.PatientList.Add(objWP);
                }
                objRoom.m_mthRefesh_PatientList();
            }
        }

        private void m_tmrRefresh_Tick(object sender, EventArgs e)
        {
            m_mthRefresh();
        }

        private void frmLCDScreen_3y_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_tmrRefresh.Stop();
            m_objSoundHandler = null;
        }

        private void m_mthSetCallingText(string p_strText)
        {
            if (m_lblCalling.InvokeRequired)
            {
                m_lblCalling.Invoke(new StringParamDelegate(m_mthSetCallingText), p_strText);
            }
            else
            {
                m_lblCalling.Text = p_strText;
            }
        }

        /// <summary>
        /// 显示并播报呼叫（工作线程执行）
        /// </summary>
        private void m_mthPlayCall(object p_objCallInfo)
        {
            clsVO_CallInfo objCallInfo = p_objCallInfo as clsVO_CallInfo;
            if (objCallInfo == null || objCallInfo.m_objCurrentPatient == null)
            {
                m_mthSetCallingText(string.Empty);
                return;
            }
            string strText = "请" + objCallInfo.m_objCurrentPatient.m_strOrderNo + "号" + objCallInfo.m_objCurrentPatient.m_strPatientName
                + "到" + objCallInfo.m_strRoomName + "就诊";
            m_mthSetCallingText(strText);

            SoundPlayer objSound = m_objSoundHandler;
            if (objSound != null)
            {
                lock (objSound)
                {
                    objSound.m_mthPlaySoundSequenceEvent(string.Format(SoundPlayer.UnFormatSoundText, objCallInfo.m_objCurrentPatient.m_strCallNo, "", objCallInfo.m_strRoomName));
                }
            }
        }

        #region infScreenInterface 成员
        public void Call(clsVO_CallInfo p_objCallInfo)
        {
            Thread objThread = new Thread(new ParameterizedThreadStart(m_mthPlayCall));
            objThread.IsBackground = true;
            objThread.Start(p_objCallInfo);
        }

        public void Clean()
        {
            m_mthSetCallingText(string.Empty);
        }
        #endregion
    }

    /// <summary>
    /// LCD 默认叫号屏（两诊室大字显示），设置读 Opd.Call.Led\default\Lcd_DEFAULT.xml
    /// </summary>
    public class frmLCDScreen_Double_Max : frmLCDScreen_3y
    {
        public frmLCDScreen_Double_Max()
        {
            this.Name = "frmLCDScreen_Double_Max";
        }

        protected override string m_strReadConfig(string p_strKey)
        {
            return ConfigManager.m_strReadXmlLcd_DEFAULT(p_strKey);
        }

        protected override int DefaultRoomCount
        {
            get { return 2; }
        }
    }
}
