/*
 * Drives an LED sign through a native library. The constructor reads the screen number, text area
 * geometry, font and animation settings from XML config. Each call to m_mthCalling turns a
 * call-info object into one or two fixed-width text segments, places them in a User_SingleText
 * structure, and pushes them as a fresh program to the card. The native calls run in a fixed
 * order: delete all programs, add a program, add the text into the index it returned, then send to
 * the screen. Call and Clean both go through m_mthCalling; Clean passes null, so an empty program
 * is sent. RegisterLEDInvoke_GY holds the P/Invoke entry points and the structs marshalled to
 * them.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Opd.Call.Led;
using jalmeDor.Opd.Call.Led.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Call.Led.Gui
{
	/// <summary>
	/// led广告屏 串连成一个大屏
	/// </summary>
	public class frmLEDScreen_GY : infScreenInterface
	{		
		#region
		#region 变量定义区 [jalmeDor.Call]

		/// <summary>
		/// Tray icon used only for balloon tips in m_mthCalling; while it stays null, no tips are
		/// shown.
		/// </summary>
		private NotifyIcon _niIcon = null;
        /// <summary>
        /// Set-only property; it is the only way _niIcon gets a value.
        /// </summary>
        public NotifyIcon Icon
        {
            set
            {
                this._niIcon = value;
            }

        }
        /// <summary>
        /// 显示设备号
        /// </summary>
        private int m_intScreenNo = 1;
        /// <summary>
        /// 动态文本区域，包含信息
        /// </summary>
        private string m_strDynamicText_Text = "{0}";
        /// <summary>
        /// 动态文本区域，格式化后固定长度
        /// </summary>
        private int m_intDynamicText_TextNumber = 13;
        /// <summary>
        /// 动态文本屏显字体
        /// </summary>
        private string m_strDynamicText_FontName = "宋体";
        /// <summary>
        /// 动态文本屏显字体大小
        /// </summary>
        private int m_intDynamicText_FontSize = 16;
        /// <summary>
        /// 动态文本区域相对于屏幕左上角的X轴坐标
        /// </summary>
        private int m_intDynamicText_Left = 64;
        /// <summary>
        /// 动态文本区域相对于屏幕左上角的Y轴坐标
        /// </summary>
        private int m_intDynamicText_Top = 0;
        /// <summary>
        /// 动态文本区域的宽
        /// </summary>
        private int m_intDynamicText_Width = 96;
        /// <summary>
        /// 动态文本区域的高
        /// </summary>
        private int m_intDynamicText_Height = 32;
        /// <summary>
        /// 动态特技类型
        /// </summary>
        private int m_intDynamicText_StuntType = 7;
        /// <summary>
        /// 动态特技速度
        /// </summary>
        private int m_intDynamicText_StuntSeep = 0;
        /// <summary>
        /// 动态文本屏幕停止时间
        /// </summary>
        private int m_intDynamicText_StopTime = 20;
		#endregion
		#endregion
		
		/// <summary>
        /// 屏幕初始化
        /// </summary>
		public frmLEDScreen_GY()
		{
			// Config is read once, at construction. Values from the XML overwrite the field
			// defaults above, so a later change to the config file needs a new instance.
			this.m_mthLoadConfig_DynamicText();
        }
        /// <summary>
        /// 加载动态文本配置文件
        /// </summary>
        private void m_mthLoadConfig_DynamicText()
        {
            // int.TryParse writes 0 to the out field when parsing fails. A missing or non-numeric
            // entry therefore turns a default such as ScreenNo 1 into 0 instead of keeping it. The
            // same holds for every numeric field below.
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\ScreenNo").Trim(), out this.m_intScreenNo);
            this.m_strDynamicText_Text = ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Text").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\TextNumber").Trim(), out this.m_intDynamicText_TextNumber);

            // Assigned directly, so an empty config value gives an empty font name rather than the
            // default.
            this.m_strDynamicText_FontName = ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Font\\Name").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Font\\Size").Trim(), out this.m_intDynamicText_FontSize);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Left").Trim(), out this.m_intDynamicText_Left);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Top").Trim(), out this.m_intDynamicText_Top);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Width").Trim(), out this.m_intDynamicText_Width);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\Height").Trim(), out this.m_intDynamicText_Height);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\StuntType").Trim(), out this.m_intDynamicText_StuntType);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\StuntSeep").Trim(), out this.m_intDynamicText_StuntSeep);
            int.TryParse(ConfigManager.m_strReadXmlLed_GY("GYLED\\DynamicText\\StopTime").Trim(), out this.m_intDynamicText_StopTime);

        }
        /// <summary>
        /// 获取动态文本屏显结构体
        /// </summary>
        /// <param name="p_strCurrentText">当前呼叫信息</param>
        /// <param name="p_strNextText">下次呼叫信息</param>
        /// <returns></returns>
        private RegisterLEDInvoke_GY.User_SingleText m_mthGetUser_DynamicText(string p_strCurrentText, string p_strNextText)
        {
            // Starts from a zeroed struct. Fields not set below, such as iAlignStyle,
            // iVAlignerStyle and iRowSpace, stay 0, which the struct comments define as left and
            // top alignment.
            RegisterLEDInvoke_GY.User_SingleText _objUser_SingleText = new RegisterLEDInvoke_GY.User_SingleText();
            try
            {
                //+设置文本属性
                _objUser_SingleText.BkColor =0;//背景色  
                // PadRight only lengthens the string and never truncates it. With TextNumber 13, a
                // 5-character call text gains 8 spaces and becomes 13 characters. An empty current
                // text becomes 13 spaces. A text longer than 13 characters is kept whole.
                string _strSource = p_strCurrentText.PadRight(this.m_intDynamicText_TextNumber, ' ');
                if (!string.IsNullOrEmpty(p_strNextText))
                {
                    // The next-patient text is padded to the same width, so the two messages fill
                    // equal segments. With both present and TextNumber 13, chContent is 26
                    // characters long.
                    _strSource = _strSource + p_strNextText.PadRight(this.m_intDynamicText_TextNumber, ' ');
                }
                _objUser_SingleText.chContent = _strSource;	//显示文本


                //+设置区域大小值
                _objUser_SingleText.PartInfo.iFrameMode = 0;//边框状态
                // Area geometry comes from config and is measured from the top-left corner of the
                // screen. The defaults place a 96x32 area at x=64, y=0.
                _objUser_SingleText.PartInfo.iHeight = this.m_intDynamicText_Height;//高
                _objUser_SingleText.PartInfo.iWidth = this.m_intDynamicText_Width;//宽
                _objUser_SingleText.PartInfo.iX = this.m_intDynamicText_Left;//左边距
                _objUser_SingleText.PartInfo.iY = this.m_intDynamicText_Top;//上边距

                //+设置屏幕字体
                _objUser_SingleText.FontInfo.bFontBold = 0;//是否粗体
                _objUser_SingleText.FontInfo.bFontItaic = 0;//是否斜体
                _objUser_SingleText.FontInfo.bFontUnderline = 0;//是否I划线
                _objUser_SingleText.FontInfo.colorFont = 255;//文字颜色
                _objUser_SingleText.FontInfo.iFontSize = this.m_intDynamicText_FontSize;//动态文本区域字体大小
                _objUser_SingleText.PartInfo.FrameColor = 0;		//边框颜色
                _objUser_SingleText.FontInfo.strFontName = this.m_strDynamicText_FontName;//字体名称


                //+设置移动方式
                _objUser_SingleText.MoveSet.bClear = 0;//不清除   
                // Speed and effect type come straight from config without any range check.
                _objUser_SingleText.MoveSet.iActionSpeed = this.m_intDynamicText_StuntSeep;//移动速度
                _objUser_SingleText.MoveSet.iActionType = this.m_intDynamicText_StuntType;//动态特技类型
                _objUser_SingleText.MoveSet.iHoldTime = this.m_intDynamicText_StopTime;	//持续时间
                _objUser_SingleText.MoveSet.iClearActionType = 0;//清屏方式:上清（属性设置中的清除方式）
                _objUser_SingleText.MoveSet.iClearSpeed = 4;//清屏速度
                // Hold time and frame time both take StopTime. Per the struct comment, a frame
                // time of 0 means 2 seconds.
                _objUser_SingleText.MoveSet.iFrameTime = this.m_intDynamicText_StopTime;//画面停留时间	

            }
            catch (Exception ex)
            {
               
                // On an exception the error is shown in a message box, and the partly filled
                // struct is still returned to the caller.
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);
            }
            return _objUser_SingleText;
        }
        /// <summary>
        /// 动态文本屏显
        /// </summary>
        /// <param name="p_objCallInfo"></param>
        public void m_mthCalling(clsVO_CallInfo p_objCallInfo)
        {

            string _strDoctorName = string.Empty;
            if (p_objCallInfo != null)
            {
                _strDoctorName = p_objCallInfo.m_strDoctorName;
            }
            string _strCurrentText = string.Empty;
            // A null call-info object, as passed by Clean, or a missing patient leaves the
            // matching text empty. Those empty texts are what decide whether a text area is added
            // later.
            if ((p_objCallInfo != null) && (p_objCallInfo.m_objCurrentPatient != null))
            {
                _strCurrentText = _strCurrentText + "请" + p_objCallInfo.m_objCurrentPatient.m_strPatientName + "就诊";
            }
            string _strNextText = string.Empty;
            if ((p_objCallInfo != null) && (p_objCallInfo.m_objNextPatient != null))
            {
                _strNextText = _strNextText + "请" + p_objCallInfo.m_objNextPatient.m_strPatientName + "候诊";
            }



            if (_niIcon != null)
            {
                // This tip appears before any device call is made, so it is shown even when the
                // call later fails.
                _niIcon.ShowBalloonTip(8000, "叫号提示", "正在呼叫病人，请稍候...", ToolTipIcon.Info);
            }


            try
            {
                //+清除程序列表
                if (!RegisterLEDInvoke_GY.User_DelAllProgram(this.m_intScreenNo))
                {
                    LogError.m_mthWriteLog_SYLED("User_DelAllProgram--->失败！");
                    return;
                }

                int _intPlaySeconds = 0;
                string _strLog = string.Empty;
                string _strCurrentText_PadRight = string.Empty;

                //+创建led节目列表Index
                _intPlaySeconds = RegisterLEDInvoke_GY.User_AddProgram(this.m_intScreenNo, true, 30);

                //+创建动态文本显示内容
                if (!string.IsNullOrEmpty(_strCurrentText) || !string.IsNullOrEmpty(_strNextText))
                {
                    RegisterLEDInvoke_GY.User_SingleText _objUser_SingleText = this.m_mthGetUser_DynamicText(_strCurrentText, _strNextText);
                    int _intPlaySeconds_Count = RegisterLEDInvoke_GY.User_AddSingleText(this.m_intScreenNo, ref _objUser_SingleText, _intPlaySeconds);
                    // A return of -1 counts as failure. The method stops before transmitting, so
                    // the card keeps only the deleted and re-added program, which has not been
                    // sent.
                    if (_intPlaySeconds_Count == -1)
                    {
                        LogError.m_mthWriteLog_SYLED("User_AddSingleText--->失败！");
                        return;
                    }
                    // Holds the padded content for the log line and for the result-tip check. It
                    // stays empty when no text area was added.
                    _strCurrentText_PadRight = _objUser_SingleText.chContent;
                }

                bool _blnUser_SendToScreen_True = true;

                LogError.m_mthWriteLog_SYLED("正在将数据User_SendToScreen...\r\n    数据：" + _strLog + "\r\n    " + _strCurrentText_PadRight);

                //+传输
                if (!RegisterLEDInvoke_GY.User_SendToScreen(this.m_intScreenNo))
                {
                    LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第一次发送失败，将第一次重发");
                    if (!RegisterLEDInvoke_GY.User_SendToScreen(this.m_intScreenNo))
                    {
                        LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第二次发送失败，将第二次重发");
                        if (!RegisterLEDInvoke_GY.User_SendToScreen(this.m_intScreenNo))
                        {
                            LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第三次发送失败，终止发送");
                            _blnUser_SendToScreen_True = false;
                        }
                    }
                }
                
                if (_niIcon != null)
                {
                    // The success or failure tip is shown only when text was added. A Clean call,
                    // or a call with no patients, shows only the initial tip.
                    if (_strCurrentText_PadRight != string.Empty)
                    {
                        string _strBalloonTip = string.Empty;
                        if (_blnUser_SendToScreen_True)
                        {
                            _strBalloonTip = "呼叫病人成功！";
                        }
                        else
                        {
                            _strBalloonTip = "呼叫病人失败！";
                        }
                        _niIcon.ShowBalloonTip(8000, "叫号提示", _strBalloonTip, ToolTipIcon.Info);
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the native calls are caught here and shown in a message box
                // without being logged. A DllNotFoundException when the library cannot be loaded
                // is one example.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        #region infScreenInterface 成员

        /// <summary>
        /// Auto-properties that satisfy the interface. Setting them has no effect on the LED
        /// device.
        /// </summary>
        public System.Windows.Forms.FormBorderStyle FormBorderStyle
        {
            get;
            set;
        }

        public bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing needs displaying locally, because output goes to the card only through
        /// m_mthCalling.
        /// </summary>
        public void Show()
        {
           
        }



        public void Call(clsVO_CallInfo p_objCallInfo)
        {
            // Each call rebuilds and resends the whole program from this call-info object.
            this.m_mthCalling(p_objCallInfo);
        }

        public void Clean()
        {
            // Passing null leaves both texts empty, so the card is cleared and an empty program is
            // sent.
            m_mthCalling(null);
        }

        public void Close()
        {
            // Deletes the programs but does not call User_SendToScreen, and its return value is
            // ignored.
            RegisterLEDInvoke_GY.User_DelAllProgram(this.m_intScreenNo);
        }

        #endregion infScreenInterface 成员
    }

    #region LED动态库调用 [jalmeDor.Call]

    /// <summary>
    /// Static P/Invoke declarations for the card library, plus the structs passed to it by
    /// reference. Each function takes the card number as its first argument.
    /// </summary>
    public class RegisterLEDInvoke_GY
    {
        /// <summary>
        /// The path is relative, so the DLL has to sit under Opd.Call.Led\gy where the process
        /// looks for it. Otherwise the first call throws.
        /// </summary>
        private const string DllPathFile = ".\\Opd.Call.Led\\gy\\EQ2008_Dll.dll";
        /// <summary>
        /// 创建节目
        /// </summary>
        /// <param name="CardNum"></param>
        /// <param name="bWaitToEnd">bWaitToEnd如果是真, 需要等待节目播放结束，定时切换和手控切换无效；如果bWaitToEnd是假，则可以进行切换（在节目没有播放结束的情况下）。</param>
        /// <param name="iPlayTime"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern int User_AddProgram(
                int CardNum,
                bool bWaitToEnd,
                int iPlayTime);
        /// <summary>
        /// 增加单一区域节目
        /// </summary>
        /// <param name="CardNum"></param>
        /// <param name="pSingleText"></param>
        /// <param name="iProgramIndex"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern int User_AddSingleText(
                int CardNum,
                ref User_SingleText pSingleText,
                int iProgramIndex);
        /// <summary>
        /// 清除所有节目
        /// </summary>
        /// <param name="CardNum"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern bool User_DelAllProgram(int CardNum);
        /// <summary>
        /// 传输数据
        /// </summary>
        /// <param name="CardNum"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern Boolean User_SendToScreen(int CardNum);
        /// <summary>
        /// Adds a bitmap zone described only by its position info in User_Bmp into the given
        /// program index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern int User_AddBmpZone(
                int CardNum,
                ref User_Bmp pBmp,
                int iProgramIndex);
        /// <summary>
        /// 添加内存中的图片
        /// </summary>
        /// <param name="CardNum"></param>
        /// <param name="iBmpPartNum"></param>
        /// <param name="hBitmap"></param>
        /// <param name="pMoveSet"></param>
        /// <param name="iProgramIndex"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern bool User_AddBmp(
                int CardNum,
                int iBmpPartNum,
                System.IntPtr hBitmap,
                ref User_MoveSet pMoveSet,
                int iProgramIndex);
        /// <summary>
        /// 输入文件路径
        /// </summary>
        /// <param name="CardNum"></param>
        /// <param name="iBmpPartNum"></param>
        /// <param name="strFileName"></param>
        /// <param name="pMoveSet"></param>
        /// <param name="iProgramIndex"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern bool User_AddBmpFile(
                int CardNum,
                int iBmpPartNum,
                string strFileName,
                ref User_MoveSet pMoveSet,
                int iProgramIndex);
        /// <summary>
        /// Open and close calls for the card. They take only the card number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern bool User_OpenScreen(int CardNum);
        [System.Runtime.InteropServices.DllImport(DllPathFile)]
        public static extern bool User_CloseScreen(int CardNum);

        #region  文本参数结构体

        /// <summary>
        /// 单一文本结构体
        /// </summary>
        public struct User_SingleText
        {
            /// <summary>
            /// 文本内容
            /// </summary>
            public String chContent;
            /// <summary>
            /// 位置信息
            /// </summary>
            public User_PartInfo PartInfo;
            /// <summary>
            /// 背景色
            /// </summary>
            public int BkColor;
            /// <summary>
            /// 字体信息
            /// </summary>
            public User_FontSet FontInfo;
            /// <summary>
            /// 移动信息
            /// </summary>
            public User_MoveSet MoveSet;
        }

        /// <summary>
        /// Carries only a User_PartInfo, which gives the position and frame of a bitmap zone.
        /// </summary>
        public struct User_Bmp
        {
            /// <summary>
            /// 图片位置信息
            /// </summary>
            public User_PartInfo PartInfo;
        }

        /// <summary>
        /// 图片位置信息
        /// </summary>
        public struct User_PartInfo
        {
            /// <summary>
            /// X坐标
            /// </summary>
            public int iX;
            /// <summary>
            /// Y坐标
            /// </summary>
            public int iY;
            /// <summary>
            /// 图片宽
            /// </summary>
            public int iWidth;
            /// <summary>
            /// 图片高
            /// </summary>
            public int iHeight;
            /// <summary>
            /// 图片的边框模式
            /// </summary>
            public int iFrameMode;
            /// <summary>
            /// 图片边框颜色
            /// </summary>
            public int FrameColor;
        }

        /// <summary>
        /// 字体信息
        /// </summary>
        public struct User_FontSet	// 字体信息
        {
            public string strFontName;		// 字体所需要的字库文件
            public int iFontSize;			// 字体大小
            public int bFontBold;			// 是否粗体， 0本身 1清体 2则体，3两者
            public int bFontItaic;			// 是否斜体, 0不斜体，1左斜，2右斜，3两者
            public int bFontUnderline;		// 是否加下划线
            public int colorFont;			// 文本的颜色
            public int iAlignStyle;			// 水平对齐方式:0 靠左，1靠右，2居中
            public int iVAlignerStyle;		// 垂直对齐方式:0上对齐，1下对齐，2中对齐
            public int iRowSpace;			// 行间距
        }

        /// <summary>
        /// Embedded in User_SingleText and also passed on its own by ref to User_AddBmp and
        /// User_AddBmpFile. Its field order must match the native layout.
        /// </summary>
        public struct User_MoveSet // 移动设置
        {
            public int iActionType;		// 动态特技类型
            public int iActionSpeed;		// 速度 （1-20）
            public int bClear;				// 是否清除已经存在的显示  0：不清除  1：清除
            public int iHoldTime;			// 持续时间 数值 单位为秒
            public int iClearSpeed;			// 退出速度(1-20)
            public int iClearActionType;	// 清屏动态特技类型
            public int iFrameTime;			// 画面停留时间  1-65536  单位是秒  0表示2秒
        }
        #endregion
    }

    #endregion
}
