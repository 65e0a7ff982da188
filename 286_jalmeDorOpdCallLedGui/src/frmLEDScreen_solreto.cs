/*
 * Drives one LED call screen through RegisterLEDInvoke. The constructor reads layout, font and
 * effect settings from configuration into the fields. Each call builds a static line from the
 * doctor name and a dynamic line from the current and next patient, then packs and sends them.
 * m_mthCalling is the single path for both Call and Clean: it runs InitBuffer, AddProgram,
 * AddStaticText, AddSingleText, CompletePack and SendToScreen in that order and stops at the first
 * step that reports failure, logging it. The optional NotifyIcon, set through Icon, gets a balloon
 * before sending and a result balloon afterwards.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Opd.Call.Led.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public class frmLEDScreen_solreto : infScreenInterface
    {
        /// <summary>
        /// Optional tray icon for progress balloons; while it is null, m_mthCalling shows no
        /// balloons at all.
        /// </summary>
        private NotifyIcon _niIcon=null;

        /// <summary>
        /// Write-only; the icon given here is used by every later call of m_mthCalling.
        /// </summary>
        public NotifyIcon Icon
        {
            set
            {
                this._niIcon = value;
            }
        }


        /// <summary>
        /// Screen number passed to User_InitBuffer and User_SendToScreen. Like the other
        /// configurable fields below, it is replaced in the constructor, and int.TryParse writes 0
        /// whenever the configured text is not an integer.
        /// </summary>
        private int m_intScreenNo = 1;
        private string m_strDynamicText_Text = "{0}";
        /// <summary>
        /// Width that each of the two dynamic texts is padded to in m_mthGetUser_DynamicText.
        /// </summary>
        private int m_intDynamicText_TextNumber = 13;
        private string m_strDynamicText_FontName = "宋体";
        private int m_intDynamicText_FontSize = 16;
        private int m_intDynamicText_Left = 64;
        private int m_intDynamicText_Top = 0;
        private int m_intDynamicText_Width = 96;
        private int m_intDynamicText_Height = 32;
        private int m_intDynamicText_StuntType = 7;
        private int m_intDynamicText_StuntSeep = 0;
        private int m_intDynamicText_StopTime = 20;

        /// <summary>
        /// Format template whose {0} receives the doctor name in m_mthGetUser_StaticText.
        /// </summary>
        private string m_strStaticText_Text = "";
        private string m_strStaticText_FontName = "宋体";
        private int m_intStaticText_FontSize = 16;
        private int m_intStaticText_Left = 64;
        private int m_intStaticText_Top = 0;
        private int m_intStaticText_Width = 96;
        private int m_intStaticText_Height = 32;

        /// <summary>
        /// Loads both groups of settings once, so a changed configuration takes effect only for a
        /// new instance.
        /// </summary>
        public frmLEDScreen_solreto()
        {
           
            //初始化静态文本参数
            this.m_mthLoadConfig_StaticText();

            //初始化动态文本参数
            this.m_mthLoadConfig_DynamicText();
        }
        /// <summary>
        /// Reads the screen number and the dynamic area's position, size, font and effect settings.
        /// Each entry is trimmed first, and a numeric entry that fails to parse becomes 0.
        /// </summary>
        private void m_mthLoadConfig_DynamicText()
        {
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\ScreenNo").Trim(),out m_intScreenNo);
            m_strDynamicText_Text = ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Text").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\TextNumber").Trim(),out m_intDynamicText_TextNumber);
            m_strDynamicText_FontName = ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Font\\Name").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Font\\Size").Trim(), out m_intDynamicText_FontSize);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Left").Trim(),out m_intDynamicText_Left);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Top").Trim(), out m_intDynamicText_Top);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Width").Trim(), out m_intDynamicText_Width);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\Height").Trim(), out m_intDynamicText_Height);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\StuntType").Trim(), out m_intDynamicText_StuntType);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\StuntSeep").Trim(),out  m_intDynamicText_StuntSeep);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\DynamicText\\StopTime").Trim(), out m_intDynamicText_StopTime);
        }
        /// <summary>
        /// Builds the scrolling text record by padding the current and next text with spaces to
        /// m_intDynamicText_TextNumber each. With 13, a 9-character current text and a 10-character
        /// next text give 13 + 13 = 26 characters. PadRight never shortens, so a 15-character text
        /// keeps all 15 and pushes the next text along.
        /// </summary>
        private RegisterLEDInvoke.User_Text m_mthGetUser_DynamicText(string p_strCurrentText, string p_strNextText)
        {
            RegisterLEDInvoke.User_Text res = new RegisterLEDInvoke.User_Text();
            try
            {
                // When both inputs are blank the content is empty, which m_mthCalling later uses
                // to suppress the result balloon.
                if (p_strCurrentText.Trim().Length == 0 && p_strNextText.Trim().Length == 0)
                    res.chContent = string.Empty;
                else
                    res.chContent = p_strCurrentText.PadRight(this.m_intDynamicText_TextNumber,' ') 
                        + p_strNextText.PadRight(this.m_intDynamicText_TextNumber,' ');
                // Position, size and effect settings come from configuration; frame, colour, style
                // and clear settings are fixed literals.
                res.PartInfo.iX = this.m_intDynamicText_Left;
                res.PartInfo.iY = this.m_intDynamicText_Top;
                res.PartInfo.iWidth = this.m_intDynamicText_Width;
                res.PartInfo.iHeight = this.m_intDynamicText_Height;
                res.PartInfo.iFrameMode = 0;
                res.PartInfo.FrameColor = 1;
                res.BkColor = 0;
                res.FontInfo.strFontName = this.m_strDynamicText_FontName;
                res.FontInfo.iFontSize = this.m_intDynamicText_FontSize;
                res.FontInfo.bFontBold = 0;
                res.FontInfo.bFontItaic = 0;
                res.FontInfo.bFontUnderline = 0;
                res.FontInfo.ColorFont = 1;
                res.FontInfo.iAlignStyle = 0;
                res.MoveInfo.iStuntType = this.m_intDynamicText_StuntType;
                res.MoveInfo.iStuntSeep = this.m_intDynamicText_StuntSeep;
                res.MoveInfo.iStopTime = this.m_intDynamicText_StopTime;
                res.MoveInfo.iClearPlay = 0;
            }
            catch (Exception err)
            {
                // After an exception the partly filled record is still returned and used by the
                // caller.
                MessageBox.Show(err.Message + err.StackTrace);
            }
            return res;
        }
        /// <summary>
        /// Reads the static text template and its font and rectangle; unlike the dynamic text there
        /// are no effect settings.
        /// </summary>
        private void m_mthLoadConfig_StaticText()
        {
            m_strStaticText_Text = ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\RoomText").Trim();
            m_strStaticText_FontName = ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\Font\\Name").Trim();
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\Font\\Size").Trim(),out m_intStaticText_FontSize);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\Left").Trim(), out m_intStaticText_Left);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\Top").Trim(),out m_intStaticText_Top);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\Width").Trim(),out m_intStaticText_Width);
            int.TryParse(ConfigManager.m_strReadXmlLed_3Y("SYLED\\StaticText\\Height").Trim(), out m_intStaticText_Height);
        }
        /// <summary>
        /// Formats the doctor name into the configured template, and a blank name yields empty
        /// content. A template without {0} shows the template alone. A template with unbalanced
        /// braces throws FormatException, which is caught here and leaves chContent without the
        /// formatted text.
        /// </summary>
        private RegisterLEDInvoke.User_StaticText m_mthGetUser_StaticText(string p_strDocName)
        {
            RegisterLEDInvoke.User_StaticText res;
            res = new RegisterLEDInvoke.User_StaticText();
            try
            {
                if (p_strDocName.Trim().Length == 0)
                    res.chContent = string.Empty ;
                else
                    res.chContent = string.Format(this.m_strStaticText_Text, p_strDocName);
                res.PartInfo.iX = this.m_intStaticText_Left;
                res.PartInfo.iY = this.m_intStaticText_Top;
                res.PartInfo.iWidth = this.m_intStaticText_Width;
                res.PartInfo.iHeight = this.m_intStaticText_Height;
                res.PartInfo.iFrameMode = 0;
                res.PartInfo.FrameColor = 1;
                res.BkColor = 0;
                res.FontInfo.strFontName = this.m_strStaticText_FontName;
                res.FontInfo.iFontSize = this.m_intStaticText_FontSize;
                res.FontInfo.bFontBold = 0;
                res.FontInfo.bFontItaic = 0;
                res.FontInfo.bFontUnderline = 0;
                res.FontInfo.bCenterAlign = 0;
                res.FontInfo.ColorFont = 1;
                res.FontInfo.iAlignStyle = 0;
                res.FontInfo.SpaceBetween = 0;
                res.FontInfo.RowSpacing = 0;
                res.UseLibMode = 0;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + err.StackTrace);
            }
            return res;
        }
        /// <summary>
        /// Composes the screen texts from p_objCallInfo, then rebuilds and sends the whole screen
        /// program. A null argument, as passed by Clean, leaves all three texts empty, so the
        /// screen receives empty static and dynamic content.
        /// </summary>
        public  void m_mthCalling(clsVO_CallInfo p_objCallInfo)
        {
            string m_strDocName = string.Empty;
            string m_strCurrentText = string.Empty;
            string m_strNextText = string.Empty;
            if (p_objCallInfo != null)
            {
                m_strDocName = p_objCallInfo.m_strDoctorName;
                // When the current patient's status equals this fixed status text, the current
                // line calls the patient in and the next patient is added as a waiting line. In
                // every other case, including no current patient, only an in-consultation line is
                // built and the next patient is not shown.
                if (p_objCallInfo.m_objCurrentPatient != null && p_objCallInfo.m_objCurrentPatient.m_strStatusText == "请进诊室")
                {
                    if (p_objCallInfo.m_objCurrentPatient != null)
                    {
                        // A blank order number drops the number part, so the line carries the
                        // patient name only.
                        if (p_objCallInfo.m_objCurrentPatient.m_strOrderNo.Trim().Length == 0)
                        {
                            m_strCurrentText += "请" + p_objCallInfo.m_objCurrentPatient.m_strPatientName + "就诊";
                        }
                        else
                        {
                            m_strCurrentText += "请" + p_objCallInfo.m_objCurrentPatient.m_strOrderNo + "号"
                                + p_objCallInfo.m_objCurrentPatient.m_strPatientName + "就诊";
                        }
                    }
                    if (p_objCallInfo.m_objNextPatient != null)
                    {
                        if (p_objCallInfo.m_objNextPatient.m_strOrderNo.Trim().Length == 0)
                        {
                            // The leading comma joins this line to the current one; the two lines
                            // are still padded separately in m_mthGetUser_DynamicText.
                            m_strNextText += "," + p_objCallInfo.m_objNextPatient.m_strPatientName + "候诊";
                        }
                        else
                        {
                            m_strNextText += "," + p_objCallInfo.m_objNextPatient.m_strOrderNo + "号" +
                                    p_objCallInfo.m_objNextPatient.m_strPatientName + "候诊";
                        }
                    }
                }
                else
                {
                    if (p_objCallInfo.m_objCurrentPatient != null)
                    {
                        if (p_objCallInfo.m_objCurrentPatient.m_strOrderNo.Trim().Length == 0)
                        {
                            m_strCurrentText += p_objCallInfo.m_objCurrentPatient.m_strPatientName + "就诊中";
                        }
                        else
                        {
                            m_strCurrentText += p_objCallInfo.m_objCurrentPatient.m_strOrderNo + "号" 
                                + p_objCallInfo.m_objCurrentPatient.m_strPatientName + "就诊中";
                        }
                    }
                }
            }
            if (this._niIcon != null)
            {
                // Shown before any LED work, so it appears even when a later step fails and
                // returns early.
                this._niIcon.ShowBalloonTip(8000, "叫号提示", "正在呼叫病人，请稍候...", ToolTipIcon.Info);
            }
            try
            {   
                // These keep the contents actually added, for the log entry and for deciding
                // whether to show the result balloon.
                string res_1, res_2;
                res_1 = string.Empty;
                res_2 = string.Empty;
                //初始化缓存区
                if (!RegisterLEDInvoke.User_InitBuffer(this.m_intScreenNo))
                {
                    LogError.m_mthWriteLog_SYLED("User_InitBuffer--->失败！");
                    return;
                }
                // Each packing step must succeed, in order, after the buffer is initialised. The
                // first failure is logged and the method returns, so nothing is sent and no result
                // balloon appears. User_AddProgram signals success with 0, while the init, pack
                // and send calls return true on success.
                if (RegisterLEDInvoke.User_AddProgram(true, 30) != 0)
                {
                    LogError.m_mthWriteLog_SYLED("User_AddProgram--->失败！");
                    return;
                }
                // The static text is added before the dynamic text, and both go into the program
                // just opened.
                RegisterLEDInvoke.User_StaticText userStaticText_A = this.m_mthGetUser_StaticText(m_strDocName);
                if (RegisterLEDInvoke.User_AddStaticText(ref userStaticText_A) != 0)
                {
                    LogError.m_mthWriteLog_SYLED("User_AddStaticText--->失败！");
                    return;
                }
                //叫诊的时候记录静态文本数据，后面使用
                res_1 = userStaticText_A.chContent; 

                RegisterLEDInvoke.User_Text userText_A = this.m_mthGetUser_DynamicText(m_strCurrentText, m_strNextText);
                if (RegisterLEDInvoke.User_AddSingleText(ref userText_A) != 0)
                {
                    LogError.m_mthWriteLog_SYLED("User_AddSingleText--->失败！");
                    return;
                }
                //叫诊的时候记录动态文本数据，后面使用
                res_2 = userText_A.chContent;

                if (!RegisterLEDInvoke.User_CompletePack())
                {
                    LogError.m_mthWriteLog_SYLED("User_CompletePack--->失败！");
                    return;
                }
                bool isSuccess = true;
                // Logged before sending, so the log holds the contents even when every send
                // attempt fails.
                LogError.m_mthWriteLog_SYLED("正在将数据User_SendToScreen...\r\n    数据：" + res_1+"\r\n    "+res_2);
                // Sends up to three times in a row with no pause between attempts; isSuccess
                // becomes false only after the third failure.
                if (!RegisterLEDInvoke.User_SendToScreen(this.m_intScreenNo))
                {
                    LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第一次发送失败，将第一次重发");
                    if (!RegisterLEDInvoke.User_SendToScreen(this.m_intScreenNo))
                    {
                        LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第二次发送失败，将第二次重发");
                        if (!RegisterLEDInvoke.User_SendToScreen(this.m_intScreenNo))
                        {
                            LogError.m_mthWriteLog_SYLED("User_SendToScreen--->失败！第三次发送失败，终止发送");
                            isSuccess = false;
                        }
                    }
                }

                if (this._niIcon != null)
                {
                    // The result balloon appears only when both the static and dynamic contents
                    // are non-empty, so a clean call or a call without a doctor name shows none.
                    if (res_1 != string.Empty && res_2 != string.Empty)
                    {
                        string resString =string.Empty;
                        if (isSuccess)
                        {
                            resString="呼叫病人成功！";
                        }
                        else
                        {
                            resString="呼叫病人失败！";
                        }
                        this._niIcon.ShowBalloonTip(8000, "叫号提示",resString , ToolTipIcon.Info);
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions from the LED calls end the attempt with a message box rather than a
                // log entry.
                MessageBox.Show(err.Message);
            }
        }




        #region infScreenInterface 成员

        /// <summary>
        /// Stored only; nothing in this class reads FormBorderStyle or Visible.
        /// </summary>
        public FormBorderStyle FormBorderStyle
        {
            get;
            set;
        }

        /// <summary>
        /// Does nothing: this class is not a Form, so there is no window to display.
        /// </summary>
        public void Show()
        {

        }

        public bool Visible
        {
            get;
            set;
        }

        public void Call(clsVO_CallInfo p_objCallInfo)
        {
            this.m_mthCalling(p_objCallInfo);
        }

        /// <summary>
        /// Clears the screen by running the normal call path with null, which sends an empty
        /// program.
        /// </summary>
        public void Clean()
        {
            this.m_mthCalling(null);
        }

        /// <summary>
        /// Only reinitialises the screen buffer; nothing is packed or sent.
        /// </summary>
        public void Close()
        {
             RegisterLEDInvoke.User_InitBuffer(this.m_intScreenNo);
        }

        #endregion
    }

}
