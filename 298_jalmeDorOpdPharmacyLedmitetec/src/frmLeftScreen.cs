using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    /// <summary>
    /// 左屏(主窗体):八个发药窗口的名称/叫号文字与候药病人滚动图片,
    /// 并打开右屏。配置来自 clsConfigvo.ConfigPath 的 configuration/LedManager,
    /// 按 m_intInterval 秒刷新队列,按 m_intRollTimeInterval 秒翻页;双击打开设置窗体。
    /// </summary>
    public class frmLeftScreen : Form
    {
        public Label m_lblSendwindow1;
        public Label m_lblSendwindow2;
        public Label m_lblSendwindow3;
        public Label m_lblSendwindow4;
        public Label m_lblSendwindow5;
        public Label m_lblSendwindow6;
        public Label m_lblSendwindow7;
        public Label m_lblSendwindow8;
        public PictureBox m_picture1;
        public PictureBox m_picture2;
        public PictureBox m_picture3;
        public PictureBox m_picture4;
        public PictureBox m_picture5;
        public PictureBox m_picture6;
        public PictureBox m_picture7;
        public PictureBox m_picture8;
        /// <summary>
        /// 各窗口当前显示的图片页
        /// </summary>
        public int m_intIndex1;
        public int m_intIndex2;
        public int m_intIndex3;
        public int m_intIndex4;
        public int m_intIndex5;
        public int m_intIndex6;
        public int m_intIndex7;
        public int m_intIndex8;
        /// <summary>
        /// 配置
        /// </summary>
        internal clsConfigvo objConfigVo;
        /// <summary>
        /// 右屏
        /// </summary>
        public frmRightScreen objFrmRightLed;
        private frmSetting m_objFrmSetting;
        private clsControllMedStoreLED m_objController;
        private Timer m_timerRefresh;
        private Timer m_timerRoll;
        private TableLayoutPanel m_pnlScreen;

        public frmLeftScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_pnlScreen = new TableLayoutPanel();
            this.m_pnlScreen.Dock = DockStyle.Fill;
            this.m_pnlScreen.ColumnCount = 2;
            this.m_pnlScreen.RowCount = 8;
            this.m_pnlScreen.BackColor = Color.White;
            this.m_pnlScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.m_pnlScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            Label[] lblArr = new Label[8];
            PictureBox[] picArr = new PictureBox[8];
            for (int i = 0; i < 8; i++)
            {
                this.m_pnlScreen.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
                Label lbl = new Label();
                lbl.Name = "m_lblSendwindow" + (i + 1);
                lbl.Dock = DockStyle.Fill;
                lbl.Font = new Font("宋体", 16F, FontStyle.Bold);
                lbl.ForeColor = Color.Blue;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                PictureBox pic = new PictureBox();
                pic.Name = "m_picture" + (i + 1);
                pic.Dock = DockStyle.Fill;
                pic.SizeMode = PictureBoxSizeMode.Normal;
                this.m_pnlScreen.Controls.Add(lbl, 0, i);
                this.m_pnlScreen.Controls.Add(pic, 1, i);
                lblArr[i] = lbl;
                picArr[i] = pic;
                lbl.DoubleClick += new EventHandler(frmLeftScreen_DoubleClick);
                pic.DoubleClick += new EventHandler(frmLeftScreen_DoubleClick);
            }
            this.m_lblSendwindow1 = lblArr[0]; this.m_picture1 = picArr[0];
            this.m_lblSendwindow2 = lblArr[1]; this.m_picture2 = picArr[1];
            this.m_lblSendwindow3 = lblArr[2]; this.m_picture3 = picArr[2];
            this.m_lblSendwindow4 = lblArr[3]; this.m_picture4 = picArr[3];
            this.m_lblSendwindow5 = lblArr[4]; this.m_picture5 = picArr[4];
            this.m_lblSendwindow6 = lblArr[5]; this.m_picture6 = picArr[5];
            this.m_lblSendwindow7 = lblArr[6]; this.m_picture7 = picArr[6];
            this.m_lblSendwindow8 = lblArr[7]; this.m_picture8 = picArr[7];
            this.m_timerRefresh = new Timer();
            this.m_timerRefresh.Tick += new EventHandler(m_timerRefresh_Tick);
            this.m_timerRoll = new Timer();
            this.m_timerRoll.Tick += new EventHandler(m_timerRoll_Tick);
            this.Controls.Add(this.m_pnlScreen);
            this.Font = new Font("宋体", 16F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 480);
            this.Text = "发药叫号左屏";
            this.Load += new EventHandler(frmLeftScreen_Load);
            this.DoubleClick += new EventHandler(frmLeftScreen_DoubleClick);
            this.FormClosed += new FormClosedEventHandler(frmLeftScreen_FormClosed);
        }

        private void frmLeftScreen_Load(object sender, EventArgs e)
        {
            objConfigVo = m_objReadConfig(clsConfigvo.ConfigPath);
            clsConfigvo.p_strHjalririaID = new clsControllMedStoreLED().m_getXMLHjalriria();

            this.SetDesktopLocation(m_intToInt(objConfigVo.m_strLeftPositionX, 0), m_intToInt(objConfigVo.m_strLeftPositionY, 0));
            this.Size = new Size(m_intToInt(objConfigVo.m_strLeftLedWidth, 800), m_intToInt(objConfigVo.m_strLeftLedHeight, 480));

            objFrmRightLed = new frmRightScreen();
            objFrmRightLed.Show();
            objFrmRightLed.SetDesktopLocation(m_intToInt(objConfigVo.m_strRightPositionX, 800), m_intToInt(objConfigVo.m_strRightPositionY, 0));
            objFrmRightLed.Size = new Size(m_intToInt(objConfigVo.m_strRightLedWidth, 400), m_intToInt(objConfigVo.m_strRightLedHeight, 480));

            m_objController = new clsControllMedStoreLED(this);
            m_objController.m_mthInitialWindowInfo();
            m_mthRefresh();

            m_timerRefresh.Interval = Math.Max(1, objConfigVo.m_intInterval) * 1000;
            m_timerRoll.Interval = Math.Max(1, objConfigVo.m_intRollTimeInterval) * 1000;
            m_timerRefresh.Start();
            m_timerRoll.Start();
        }

        /// <summary>
        /// 重新取候药队列并重绘
        /// </summary>
        private void m_mthRefresh()
        {
            if (objConfigVo.m_strSendWindowIDArr == null || objConfigVo.m_strSendWindowIDArr.Length == 0) return;
            m_objController.m_mthSendMedPatientList();
            m_objController.m_mthDrawScreen();
            m_mthShowPages();
        }

        private void m_timerRefresh_Tick(object sender, EventArgs e)
        {
            m_timerRefresh.Stop();
            try
            {
                m_mthRefresh();
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex.Message);
            }
            finally
            {
                m_timerRefresh.Start();
            }
        }

        private void m_timerRoll_Tick(object sender, EventArgs e)
        {
            m_intIndex1++; m_intIndex2++; m_intIndex3++; m_intIndex4++;
            m_intIndex5++; m_intIndex6++; m_intIndex7++; m_intIndex8++;
            m_mthShowPages();
        }

        /// <summary>
        /// 各窗口显示当前页;翻过最后一页回到第一页
        /// </summary>
        private void m_mthShowPages()
        {
            if (m_objController == null) return;
            m_mthShowPage(m_picture1, m_objController.m_objBmpArr1, ref m_intIndex1);
            m_mthShowPage(m_picture2, m_objController.m_objBmpArr2, ref m_intIndex2);
            m_mthShowPage(m_picture3, m_objController.m_objBmpArr3, ref m_intIndex3);
            m_mthShowPage(m_picture4, m_objController.m_objBmpArr4, ref m_intIndex4);
            m_mthShowPage(m_picture5, m_objController.m_objBmpArr5, ref m_intIndex5);
            m_mthShowPage(m_picture6, m_objController.m_objBmpArr6, ref m_intIndex6);
            m_mthShowPage(m_picture7, m_objController.m_objBmpArr7, ref m_intIndex7);
            m_mthShowPage(m_picture8, m_objController.m_objBmpArr8, ref m_intIndex8);
        }

        private static void m_mthShowPage(PictureBox p_pic, Bitmap[] p_bmpArr, ref int p_intIndex)
        {
            if (p_bmpArr == null || p_bmpArr.Length == 0)
            {
                p_pic.Image = null;
                return;
            }
            if (p_intIndex >= p_bmpArr.Length || p_intIndex < 0) p_intIndex = 0;
            p_pic.Image = p_bmpArr[p_intIndex];
        }

        private void frmLeftScreen_DoubleClick(object sender, EventArgs e)
        {
            if (m_objFrmSetting == null)
            {
                m_objFrmSetting = new frmSetting();
                m_objFrmSetting.objFrmLeftScreen = this;
                m_objFrmSetting.objFrmRightScreen = objFrmRightLed;
            }
            m_objFrmSetting.Show();
            m_objFrmSetting.objConfigVo = objConfigVo;
            m_objFrmSetting.m_mthInitial();
            m_objFrmSetting.Activate();
        }

        private void frmLeftScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_timerRefresh.Stop();
            m_timerRoll.Stop();
            if (objFrmRightLed != null) objFrmRightLed.Close();
        }

        /// <summary>
        /// 读取 configuration/LedManager 的属性;文件或属性缺少时用默认值
        /// </summary>
        private static clsConfigvo m_objReadConfig(string p_strPath)
        {
            clsConfigvo objVo = new clsConfigvo();
            objVo.m_strSendWindowIDArr = new string[0];
            if (!File.Exists(p_strPath))
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("未能找到配置文件！" + p_strPath);
                return objVo;
            }
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(p_strPath);
                XmlElement element = xmldoc["configuration"]["LedManager"];
                objVo.m_strMedStoreid = m_strAttr(element, "MedStoreID", "");
                string strWindows = m_strAttr(element, "SendWindowID", "");
                objVo.m_strSendWindowIDArr = strWindows.Length == 0 ? new string[0] : strWindows.Split(',');
                objVo.m_intInterval = m_intToInt(m_strAttr(element, "Interval", ""), objVo.m_intInterval);
                objVo.m_intRollTimeInterval = m_intToInt(m_strAttr(element, "RollTimeInterval", ""), objVo.m_intRollTimeInterval);
                string strPause = m_strAttr(element, "PauseWarning", "");
                if (strPause.Length > 0) objVo.m_strPauseWarning = strPause;
                objVo.m_strLeftLedWidth = m_strAttr(element, "LeftLedWidth", "800");
                objVo.m_strLeftLedHeight = m_strAttr(element, "LeftLedHeight", "480");
                objVo.m_strLeftPositionX = m_strAttr(element, "LeftPositionX", "0");
                objVo.m_strLeftPositionY = m_strAttr(element, "LeftPositionY", "0");
                objVo.m_strRightLedWidth = m_strAttr(element, "RightLedWidth", "400");
                objVo.m_strRightLedHeight = m_strAttr(element, "RightLedHeight", "480");
                objVo.m_strRightPositionX = m_strAttr(element, "RightPositionX", "800");
                objVo.m_strRightPositionY = m_strAttr(element, "RightPositionY", "0");
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex.Message);
            }
            return objVo;
        }

        private static string m_strAttr(XmlElement p_element, string p_strName, string p_strDefault)
        {
            if (p_element == null || p_element.Attributes[p_strName] == null) return p_strDefault;
            return p_element.Attributes[p_strName].Value.Trim();
        }

        private static int m_intToInt(string p_strValue, int p_intDefault)
        {
            int intValue;
            return int.TryParse(p_strValue, out intValue) ? intValue : p_intDefault;
        }
    }
}
