/*
 * Runs a topmost display form whose position, size and timing come from an XML config file, and
 * which shows a grid of ucDoctorDiagnosis panels. Load reads the config into objConfingData, sizes
 * and places the form, starts both timers and builds the grid from RowCount × ColCount. Each
 * RefreshTimer tick starts the background worker unless it is already running. The worker stops
 * rollTimer on the UI thread and asks the controller for call data. On completion the controller
 * redraws and rollTimer restarts, so every later roll tick redraws until the next refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using jalmeDor.Base.Gui;
//using jalmeDor.Base.Gui.Controls;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public partial class frmScreen : frmMDI_Child_Base
    {
        public frmSetting objFrmSetting;

        #region 创建控制器

        /// <summary>
        /// The rest of the form casts objController to clsCtr_Screen, so this override must keep
        /// creating that type and hand it this form.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtr_Screen();
            objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region 实例变量
        internal clsConfigvo objConfingData = null;
        internal int m_intIndex = 0;//标记服务器的索引
        #endregion

        public System.Collections.Generic.List<ucDoctorDiagnosis> Elements = new System.Collections.Generic.List<ucDoctorDiagnosis>();

        public frmScreen()
        {
            InitializeComponent();
           // Runs after InitializeComponent, so the designer controls already exist when this call
           // is made.
           jalmeDor.Base.ObjectGenerator.clsObjectGenerator.m_mthCreateDynamicMiddleTierServersList();//创建Dll字典表
        }

        /// <summary>
        /// The settings form is created even when the config cannot be read, and in that case it
        /// receives a null objConfigVo.
        /// </summary>
        private void frmScreen_Load(object sender, System.EventArgs e)
        {
            objFrmSetting = new frmSetting();
            objFrmSetting.objFrmScreen = this;
            string m_strFileName = clsPublicCommon.ConfigPath;
            string m_strMsg = string.Empty;
            objConfingData = m_mthGetConfigValue(m_strFileName, out m_strMsg);
            if (objConfingData != null)
            {
                // The size and position values are stored as strings and converted here, so a
                // non-numeric value throws inside Load.
                this.Width = System.Convert.ToInt32(objConfingData.m_strLeftLedWidth);
                this.Height = System.Convert.ToInt32(objConfingData.m_strLeftLedHeight);
                this.SetDesktopLocation(Convert.ToInt32(objConfingData.m_strLeftPositionX), Convert.ToInt32(objConfingData.m_strLeftPositionY));
                // Config intervals are in seconds and Timer.Interval is in milliseconds, so a
                // RefreshTime of 5 gives 5000.
                RefreshTimer.Interval = 1000 * objConfingData.m_intInterval;
                RefreshTimer.Enabled = true;
                RefreshTimer.Start();
                rollTimer.Interval = 1000 * objConfingData.m_intRollTimeInterval;
                rollTimer.Enabled = true;
                labelzhenqu1.Text = objConfingData.m_strDeptName;
                labelriqi.Text = DateTime.Now.ToLocalTime().ToString();
                // "ddd" with the zh-cn culture yields the abbreviated Chinese weekday name rather
                // than the English one.
                labelxingqi.Text = DateTime.Now.ToString("ddd", new CultureInfo("zh-cn"));
                // The grid is built only after objConfingData is set, because its cell count and
                // padding both read RowCount and ColCount.
                setChildrenControls();


            }
            // Runs whether or not the config was loaded, and styles only the designer-placed
            // ucDoctorDiagnosis1_01.
            m_mthSetChildScreenType();//设置小屏csreen的皮肤
            this.objFrmSetting.objConfigVo = this.objConfingData;
            this.objFrmSetting.m_mthInitial();
        }

        #region 设置皮肤
        private void m_mthSetChildScreenType()
        {
            clsSmallScreenType objValue = new clsSmallScreenType();
            // This orange is set before the lookup, so it stays whenever the config has no
            // matching SmallLCD entry.
            objValue.m_colTopBG = Color.FromArgb(245, 159, 24);
            ucDoctorDiagnosis ucDiagnosis = ucDoctorDiagnosis1_01;//测试
            m_mthGetSmallScreenType(ref objValue, ucDiagnosis.Name);

            ucDiagnosis.m_mthSetUIColor(objValue);
        }

        private void m_mthSetChildScreenSize()
        {
        }
        #endregion

        #region 小screen的横向平分及纵向平分

        /// <summary>
        /// 拆分指定矩形为指定
        /// </summary>
        public Rectangle[] GetSplittedRectangles(Rectangle rt, int rowCount, int colCount)
        {
            //设定结果Rectangle[]大小。(Sugges: Source.Length < Result.Length. )
            Rectangle[] results = new Rectangle[rowCount * colCount];

            //Source的宽度除以列数。
            int w = rt.Width / colCount;
            //Source的高度除以行数。
            int h = rt.Height / rowCount;

            //用For搜索每一个结果Rectangle.
            for (int r = 0; r < rowCount; r++)
            {
                // Cells are stored row-major at r * colCount + c, measured from (0,0) rather than
                // from rt's own X and Y. For example, 886×628 split into 1 row and 5 columns gives
                // w = 177 and cells at x = 0, 177, 354, 531 and 708; integer division drops the
                // leftover pixel. A zero row or column count divides by zero.
                for (int c = 0; c < colCount; c++)
                {
                    //计算每一个结果rectangle的某一个顶点在Source中的位置。 
                    //判断在Rectangles的位置。
                    results[r * colCount + c] = new Rectangle(c * w, r * h, w, h);
                }
            }
            //返回结果。
            return results;
        }

        private void panBG_SizeChanged(object sender, EventArgs e)
        {
            m_mthSetChildScreenSize();
        }

        #endregion

        #region 获得配置信息
        /// <summary>
        /// Returns null when the file is missing or anything throws. LedManager, RefreshTime,
        /// ScrollScreenTime, ScreenNum and HjalririaID are required, and a missing one ends in the
        /// catch. Area ID and name default to empty, ColCount to 5 and RowCount to 1.
        /// </summary>
        private clsConfigvo m_mthGetConfigValue(string m_strFileName, out string m_strMsg)
        {
            m_strMsg = string.Empty;
            try
            {
                if (!File.Exists(m_strFileName))
                {
                    m_strMsg = "未能找到配置文件！";
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError(m_strMsg);
                    return null;
                }
                else
                {
                    // ConfigXmlDocument is an XmlDocument. The indexer returns null for a missing
                    // element, and the attribute read that follows then throws into the outer
                    // catch.
                    ConfigXmlDocument xDoc = new ConfigXmlDocument();
                    xDoc.Load(m_strFileName);
                    XmlElement xEle;
                    xEle = xDoc["configuration"]["LedManager"];
                    var objval = new clsConfigvo();
                    objval.m_strLeftPositionX = xEle.Attributes["LeftPositionX"].Value.ToString();
                    objval.m_strLeftPositionY = xEle.Attributes["LeftPositionY"].Value.ToString();
                    objval.m_strLeftLedWidth = xEle.Attributes["LeftLedWidth"].Value.ToString();
                    objval.m_strLeftLedHeight = xEle.Attributes["LeftLedHeight"].Value.ToString();

                    xEle = xDoc["configuration"]["RefreshTime"];
                    objval.m_intInterval = Convert.ToInt32(xEle.Attributes["Interval"].Value.ToString());

                    xEle = xDoc["configuration"]["ScrollScreenTime"];
                    objval.m_intRollTimeInterval = Convert.ToInt32(xEle.Attributes["Interval"].Value.ToString());

                    xEle = xDoc["configuration"]["ScreenNum"];
                    objval.m_strScreenNum = xEle.Attributes["Interval"].Value.ToString();

                    // Each optional value has its own try/catch, so one missing element falls back
                    // to its default without dropping the values already read.
                    try
                    {
                        xEle = xDoc["configuration"]["DIAGNOSEAREAID_INT"];
                        objval.m_strDeptID = xEle.Attributes["value"].Value.ToString();
                    }
                    catch
                    { 
                        objval.m_strDeptID="";
                    }
                    try
                    {
                        xEle = xDoc["configuration"]["DIAGNOSEAREANAME_VCHR"];
                        objval.m_strDeptName = xEle.Attributes["value"].Value.ToString();
                    }
                    catch
                    {
                        objval.m_strDeptName = "";
                    }

                    xEle = xDoc["configuration"]["HjalririaID"];
                    objval.m_strHjalririaID = xEle.Attributes["value"].Value.ToString();

                    try
                    {
                        xEle = xDoc["configuration"]["ColCount"];
                        objval.m_intColCount = Convert.ToInt32(xEle.Attributes["value"].Value.ToString());
                    }
                    catch
                    {
                        objval.m_intColCount = 5;
                    }

                    try
                    {
                        xEle = xDoc["configuration"]["RowCount"];
                        objval.m_intRowCount = Convert.ToInt32(xEle.Attributes["value"].Value.ToString());
                    }
                    catch
                    {
                        objval.m_intRowCount = 1;
                    }
                    return objval;
                }
            }
            catch (Exception ex)
            {
                // Failures are both shown in a message box and logged, so a bad config interrupts
                // startup with a dialog.
                MessageBox.Show(ex.Message.ToString());
                m_strMsg = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(m_strMsg);
                return null;
            }
        }
        #endregion

        #region 刷新及网络获取数据

        //刷新
        private void RefreshTimer_Tick(object sender, System.EventArgs e)
        {
            // RunWorkerAsync throws while the worker is still busy. Ticks that arrive during a run
            // are therefore skipped, not queued.
            if (!mBGWorker.IsBusy)
            {
                mBGWorker.RunWorkerAsync();
            }
        }

        private void mBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, and a Windows Forms timer belongs to the UI thread.
            // Invoke blocks the worker until the stop has happened, so the controller fetch starts
            // only after rolling has paused.
            if (this.rollTimer.Enabled == true)
            {
                this.Invoke((MethodInvoker)delegate { this.rollTimer.Stop(); });//先关闭时间不然一进来就会滚动
            }
            ((clsCtr_Screen)objController).m_mthSendCallInfoList();
        }

        private void mBGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// This is raised on the UI thread that started the worker, so drawing and restarting
        /// rollTimer here need no Invoke.
        /// </summary>
        private void mBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ((clsCtr_Screen)objController).m_mthDrawScreen();//绘制屏幕
            //滚动
            this.rollTimer.Start();
        }
        #endregion

        #region 系统托盘管理

        //刷新
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Uses the same busy check as the timer, so a manual refresh during a run does
            // nothing.
            if (!mBGWorker.IsBusy)//刷新
            {
                mBGWorker.RunWorkerAsync();
            }
        }

        //属性设置
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // objFrmSetting is created in Load, so this menu item relies on Load having run.
            this.objFrmSetting.Show();
        }

        //退出
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Closing the form passed to Application.Run ends the message loop and the program.
            this.Close();
        }
        #endregion

        #region 用于滚动屏幕

        /// <summary>
        /// Redraws from the data the controller already holds. No fetch happens here, so between
        /// refreshes it only advances the display.
        /// </summary>
        private void rollTimer_Tick(object sender, EventArgs e)
        {
            ((clsCtr_Screen)objController).m_mthDrawScreen();//绘制屏幕
        }

        #endregion

        #region 获取小屏的Color配置信息
        /// <summary>
        /// Fills objValue in place and also returns it. On a missing file or missing section, the
        /// colours it already holds are returned unchanged.
        /// </summary>
        private clsSmallScreenType m_mthGetSmallScreenType(ref clsSmallScreenType objValue, string strNodeName)
        {
            string m_strMsg = string.Empty;
            try
            {
                if (!File.Exists(clsPublicCommon.ConfigPath))
                {
                    m_strMsg = "未能找到配置文件！";
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError(m_strMsg);
                    return objValue;
                }
                else
                {
                    ConfigXmlDocument xDoc = new ConfigXmlDocument();
                    xDoc.Load(clsPublicCommon.ConfigPath);
                    XmlNode xNode = xDoc.SelectSingleNode("configuration");
                    if (xNode != null)
                    {
                        XmlNode xLCD = xNode.SelectSingleNode("SmallLCD");
                        if (xLCD != null)
                        {
                            // The node is looked up by the control's Name, so renaming the control
                            // changes which config entry is used.
                            XmlNode xNodeType = xLCD.SelectSingleNode(strNodeName);
                            if (xNodeType != null)
                            {
                                // All nine child elements must exist. A missing one throws a
                                // NullReferenceException, and the colours assigned before it
                                // remain set on objValue.
                                objValue.m_colDeptFont = m_objHtmlToColor(xNodeType["DeptFontCol"].InnerText.Trim());
                                objValue.m_colDocFont = m_objHtmlToColor(xNodeType["DoctorFontCol"].InnerText.Trim());
                                objValue.m_colTop_BotFont = m_objHtmlToColor(xNodeType["TopBottomFontCol"].InnerText.Trim());
                                objValue.m_colTopBG = m_objHtmlToColor(xNodeType["TopBGCol"].InnerText.Trim());
                                objValue.m_colCurrFont = m_objHtmlToColor(xNodeType["CurrentFontCol"].InnerText.Trim());
                                objValue.m_cloCenterBG = m_objHtmlToColor(xNodeType["CenterBGCol"].InnerText.Trim());
                                objValue.m_colWaitTextFont = m_objHtmlToColor(xNodeType["WaitTextFontCol"].InnerText.Trim());
                                objValue.m_colWaitQueueFont = m_objHtmlToColor(xNodeType["WaitQueueFontCol"].InnerText.Trim());
                                objValue.m_colBottomBG = m_objHtmlToColor(xNodeType["BottomBGCol"].InnerText.Trim());
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                m_strMsg = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(m_strMsg);

            }
            return objValue;
        }

        /// <summary>
        /// FromHtml accepts "#RRGGBB" or a known colour name; "#F59F18", for instance, gives
        /// 245,159,24.
        /// </summary>
        private Color m_objHtmlToColor(string strValue)
        {
            return ColorTranslator.FromHtml(strValue);
        }
        #endregion

        #region 动态获得控件 子控件
        /// <summary>
        /// Empties Elements but not flowLayoutPanel1.Controls before adding the new cells.
        /// </summary>
        internal void setChildrenControls()//动态创建子窗体
        {
            Elements.Clear();
            if (this.objConfingData != null)
            {
                // For example, RowCount 1 and ColCount 5 (both defaults) create five cells.
                int num = objConfingData.m_intRowCount * objConfingData.m_intColCount;
                for (int i = 0; i < num; i++)
                {
                    Elements.Add(new ucDoctorDiagnosis());
                }
                // Padding is computed before the cells are added, using the default size of a
                // freshly created ucDoctorDiagnosis.
                setFlowLayoutPanelPadding();
                foreach (var item in Elements)
                {
                    flowLayoutPanel1.Controls.Add(item);
                }
            }
            else
            {
                flowLayoutPanel1.Controls.Clear();
                return;
            }
        }

        /// <summary>
        /// Centres the grid by padding the panel, and takes every cell's size and margins to be
        /// those of Elements[0].
        /// </summary>
        private void setFlowLayoutPanelPadding()
        {
            if (Elements != null && Elements.Count > 0)
            {
                int h = this.Elements[0].Height;
                Padding padd = new Padding();
                // Vertical padding example: a 628-high panel with one 425-high row gives (628 −
                // 425) / 2 = 101.
                int p1 = (flowLayoutPanel1.Height - objConfingData.m_intRowCount * h) / 2;
                // Horizontal padding example: a 1000-wide panel with five 175-wide cells and
                // margins of 3+3 gives (1000 − 875 − 30) / 2 = 47.
                int p2 = (flowLayoutPanel1.Width - objConfingData.m_intColCount * Elements[0].Width - objConfingData.m_intColCount * (Elements[0].Margin.Left + Elements[0].Margin.Right)) / 2;
                if (p1 < 0)
                {
                    p1 = 0;
                }
                // If a single cell is taller than the panel, padd stays at its all-zero default
                // and the padding is cleared.
                if (h <= flowLayoutPanel1.Height)
                {
                    padd = new Padding(p2, p1, p2, p1);
                }
                flowLayoutPanel1.Padding = padd;
            }
        }

        /// <summary>
        /// Also fires while the form is laid out before the grid exists. In that case the else
        /// branch empties the panel instead of recomputing padding.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            if (Elements != null && Elements.Count > 0 && this.objConfingData!=null)
            {
                setFlowLayoutPanelPadding();
            }
            else
            {
                flowLayoutPanel1.Controls.Clear();
                return;
            }
        }

        #endregion

    }
}
