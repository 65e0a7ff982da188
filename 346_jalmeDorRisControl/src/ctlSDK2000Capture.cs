/*
 * Wraps an embedded ActiveX control (m_ctlVideo) so that live video can be shown and single frames
 * saved as numbered BMP or JPG files. m_blnStart and m_mthShowFormatDialog both read preview size,
 * type and video standard from XmlConfig\SpecialSetting.xml under the startup folder, fall back to
 * built-in defaults, and then connect the ActiveX control and apply the values. m_blnSnap saves
 * the current frame only in File mode, naming it through m_strGetNextFileName. On success,
 * m_mthCaptured loads the saved file and raises CapturedEvent. The size properties and the
 * settings dialogs are passed on to the embedded control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// <para>标题: 视频采集组件</para>
    /// <para>说明: </para>
    /// <para>功能: 完成视频采集功能</para>
    /// <para>创建日期: 2008-04-23</para>
    /// </summary>
    public class ctlSDK2000Capture : UserControl, ICapture
    {
        /// <summary>
        /// Picks the save branch in m_blnSnap. Only the exact lowercase values bmp and jpg produce
        /// a saved file.
        /// </summary>
        private string m_strImageFormat = "bmp";
        /// <summary>
        /// JPEG quality passed to SaveImageToJpg. It has no setter here, so every jpg snap uses 65.
        /// </summary>
        private int m_intQuality = 65;
        private bool m_blnCapturing;
        /// <summary>
        /// Folder for saved frames. m_strGetNextFileName lists it to pick the next number.
        /// </summary>
        private String m_strFilePath;
        /// <summary>
        /// 截取图像事件
        /// </summary>
        public event EventHandler<CapturedEventArgs> CapturedEvent;
        /// <summary>
        /// 采集模式
        /// </summary>
        private CaptureMode m_enuCaptureMode;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 视频采集控件
        /// </summary>
        private AxSDK_2000Lib.AxSDK_2000 m_ctlVideo;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlSDK2000Capture()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 图像格式
        /// </summary>
        public String m_StrImageFormat
        {
            set { this.m_strImageFormat = value; }
            get { return this.m_strImageFormat; }
        }
        /// <summary>
        /// 图像保存路径
        /// </summary>
        public String strFilePath
        {
            get
            {
                return m_strFilePath;
            }
            set
            {
                m_strFilePath = value;
            }
        }
        /// <summary>
        /// 采集模式
        /// </summary>
        public CaptureMode enuCaptureMode
        {
            get
            {
                return m_enuCaptureMode;
            }
            set
            {
                m_enuCaptureMode = value;
            }
        }
        /// <summary>
        /// 视频宽度
        /// </summary>
        public int VideoWidth
        {
            get
            {
                // Size maps to the embedded ActiveX control rather than to this UserControl.
                // InitializeComponent docks that control to fill this one.
                return m_ctlVideo.Width;
            }
            set
            {
                m_ctlVideo.Width = value;
            }
        }
        /// <summary>
        /// 视频高度
        /// </summary>
        public int VideoHeight
        {
            get
            {
                return m_ctlVideo.Height;
            }
            set
            {
                m_ctlVideo.Height = value;
            }
        }

        /// <summary>
        /// 暂停视频
        /// </summary>
        public void m_mthPause()
        {
        }
        /// <summary>
        /// 继续视频
        /// </summary>
        public void m_mthResume()
        {
        }

        /// <summary>
        /// 弹出参数设置窗口
        /// </summary>
        public void m_mthShowFormatDialog()
        {
            // Values used when the settings file is absent or cannot be read: a 720 by 576
            // preview, video standard 1 and type 1.
            int p_intWidth = 720;
            int p_intHeight = 576;
            int p_intVideoStandard = 1;
            int p_intType = 1;

            try
            {
                string strPath = System.Windows.Forms.Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";
                if (System.IO.File.Exists(strPath))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // With a null resolver, the loader does not fetch any external DTD or entity
                    // that the file refers to.
                    doc.XmlResolver = null;
                    doc.Load(strPath);
                    // Takes the first BUltraSoundCapture child of the root and its setting child.
                    // A missing node ends in an exception, which the empty catch swallows.
                    System.Xml.XmlNode xmlNode = doc.DocumentElement.SelectNodes("BUltraSoundCapture")[0];
                    System.Xml.XmlNode attachedNode = xmlNode.SelectSingleNode("setting");
                    if (xmlNode != null)
                    {
                        // Attributes are parsed in order and each assignment takes effect at once.
                        // If one fails, the values already assigned stay and the rest keep their
                        // defaults. width and height must parse too, because a failure there skips
                        // every assignment after them.
                        int width = Int32.Parse(attachedNode.Attributes["width"].Value);
                        int height = Int32.Parse(attachedNode.Attributes["height"].Value);
                        p_intVideoStandard = Int32.Parse(attachedNode.Attributes["VideoStandard"].Value);
                        p_intType = Int32.Parse(attachedNode.Attributes["type"].Value);
                        p_intWidth = Int32.Parse(attachedNode.Attributes["intPrwWide"].Value);
                        p_intHeight = Int32.Parse(attachedNode.Attributes["intPrwHeght"].Value);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The finally block runs on every path, so the control is always connected and
                // configured with whatever values were reached, defaults included.
                m_ctlVideo.Connect(false);//无弹出视频源信息窗。
                m_ctlVideo.SetPreviewWHT(p_intWidth, p_intHeight, p_intType);
                m_ctlVideo.VideoStandard = p_intVideoStandard;
            }
       
        }
        /// <summary>
        /// 启动控件
        /// </summary>
        public bool m_blnStart()
        {
            int res = -1;
            int p_intWidth = 720;
            int p_intHeight = 576;
            int p_intVideoStandard = 1;
            int p_intType = 1;
            try
            {
                // Same settings lookup as m_mthShowFormatDialog, with the same fallbacks and the
                // same partial-read behaviour.
                string strPath = System.Windows.Forms.Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";
                if (System.IO.File.Exists(strPath))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(strPath);
                    System.Xml.XmlNode xmlNode = doc.DocumentElement.SelectNodes("BUltraSoundCapture")[0];
                    System.Xml.XmlNode attachedNode = xmlNode.SelectSingleNode("setting");
                    if (xmlNode != null)
                    {
                        int width = Int32.Parse(attachedNode.Attributes["width"].Value);
                        int height = Int32.Parse(attachedNode.Attributes["height"].Value);
                        p_intVideoStandard = Int32.Parse(attachedNode.Attributes["VideoStandard"].Value);
                        p_intType = Int32.Parse(attachedNode.Attributes["type"].Value);
                        p_intWidth = Int32.Parse(attachedNode.Attributes["intPrwWide"].Value);
                        p_intHeight = Int32.Parse(attachedNode.Attributes["intPrwHeght"].Value);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Connect's result decides the return value. An exception thrown inside this
                // finally block is not caught here.
                res = m_ctlVideo.Connect(false);//无弹出视频源信息窗。
                m_ctlVideo.SetPreviewWHT(p_intWidth, p_intHeight, p_intType);
                m_ctlVideo.VideoStandard = p_intVideoStandard;
            }
            // A Connect result of -1 shows a message box owned by this control and returns false.
            // Any other value counts as success.
            if (res == -1)
            { 
                MessageBox.Show(this, "连接视频采集设备不成功!");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 关闭控件
        /// </summary>
        public void m_mthClose()
        { 
            //关闭视频
            m_ctlVideo.Stop();
        }
        /// <summary>
        /// 视频文件
        /// </summary>
        private String m_strFile;

        /// <summary>
        /// 抓取图像
        /// </summary>
        public bool m_blnSnap()
        {
            // Only File mode writes anything. Clipboard, Memory and any other mode leave flag
            // false, so they return false and raise no event.
            bool flag = false;
            switch (this.m_enuCaptureMode)
            {
                case CaptureMode.File:
                    switch (m_strImageFormat)
                    {
                        case "bmp":
                            // The path is the folder plus a day-stamped sequence name from
                            // m_strGetNextFileName.
                            m_strFile = this.strFilePath + "\\" + m_strGetNextFileName("bmp");
                            if (m_strFile != null)
                            {
                                // flag takes the ActiveX save result, and only true leads to
                                // CapturedEvent.
                                flag = m_ctlVideo.SaveImageToBmp(m_strFile);
                            }
                            break;
                        case "jpg":
                            m_strFile = this.strFilePath + "\\" + m_strGetNextFileName("jpg");
                            if (m_strFile != null)
                            {
                                flag = m_ctlVideo.SaveImageToJpg(m_strFile, m_intQuality);
                            }
                            break;
                    }
                    break;
                case CaptureMode.Clipboard:
                    break;
                case CaptureMode.Memory:
                    break;
                default:
                    break;
            }
            if (flag)
            {
                this.m_mthCaptured(this);
            }
            return flag;
        }

        /// <summary>
        /// 显示设备设置对话框
        /// </summary>
        public void m_mthShowSourceDialog()
        {
            // Opens the preview format dialog first and then the video property dialog.
            m_ctlVideo.DlgPreviewFormat();//设备参数
            m_ctlVideo.DlgVideoProperty();//视频源参数
        }
        /// <summary>
        /// 获取文件下一个文件名
        /// </summary>
        /// <param name="p_strSuffix"></param>
        /// <returns></returns>
        private string m_strGetNextFileName(string p_strSuffix)
        {
            //图片文件名为"当前日期-日期下图片数.格式"
            string strCurrentDay = DateTime.Now.ToString("yyyyMMdd");
            // Lists files named with today's yyyyMMdd stamp, a hyphen, anything, then the given
            // suffix. The number after the hyphen is parsed and the highest one kept.
            int intMaxExistFile = 0;
            int intCurrentFile = 0;
            try
            {
                string[] files = System.IO.Directory.GetFiles(this.m_strFilePath, string.Format("{0}-*.{1}", strCurrentDay, p_strSuffix));
                foreach (string filepath in files)
                {
                    System.IO.FileInfo fileinfo = new System.IO.FileInfo(filepath);
                    string f = fileinfo.Name;
                    // Removing the first 9 characters drops the 8-digit day stamp and its hyphen.
                    // The next Remove drops the dot and suffix, so <day>-12.bmp leaves 12.
                    f = f.Remove(0, 9);

                    f = f.Remove(f.Length - (p_strSuffix.Length + 1), p_strSuffix.Length + 1);
                    try
                    {
                        intCurrentFile = Int32.Parse(f);
                    }
                    catch
                    {
                        // Names whose middle part is not an integer are skipped.
                        continue;
                    }
                    if (intCurrentFile > intMaxExistFile)
                    {
                        intMaxExistFile = intCurrentFile;
                    }
                }
                // The next number is the highest plus one, so the first file of a day gets 1.
                // Numbers are not zero-padded, e.g. <day>-13.bmp follows <day>-12.bmp.
                intMaxExistFile = intMaxExistFile + 1;
            }
            catch
            {
                // Any failure, such as a missing folder, returns null instead of a name.
                return null;
            }

            return strCurrentDay.ToString() + "-" + intMaxExistFile.ToString() + "." + p_strSuffix;
        }

        /// <summary>
        /// 触发采集完成事件
        /// </summary>
        private void m_mthCaptured(object sender)
        {

            // CapturedImage stays unset unless one of the branches below fills it.
            CapturedEventArgs p_objEventArgs = new CapturedEventArgs();

            //如果从剪贴板获取图像，则不需文件流处理
            if (Clipboard.ContainsImage() && this.enuCaptureMode == CaptureMode.Clipboard)
            {
                p_objEventArgs.CapturedImage = Clipboard.GetImage();
            }
            // In File mode the snap just saved is loaded. The image keeps that file open until it
            // is disposed.
            if (this.m_strFilePath != null && this.enuCaptureMode == CaptureMode.File)
            {
                p_objEventArgs.CapturedImage = Image.FromFile(m_strFile);
            }
            // Listeners run synchronously here. The clipboard is cleared after they return, in
            // every mode.
            if (CapturedEvent != null)
            {
                CapturedEvent(sender, p_objEventArgs);
            }
            //清空剪帖板
            Clipboard.Clear();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSDK2000Capture));
            this.m_ctlVideo = new AxSDK_2000Lib.AxSDK_2000();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctlVideo
            // 
            this.m_ctlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlVideo.Enabled = true;
            this.m_ctlVideo.Location = new System.Drawing.Point(0, 0);
            this.m_ctlVideo.Name = "m_ctlVideo";
            this.m_ctlVideo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_ctlVideo.OcxState")));
            this.m_ctlVideo.Size = new System.Drawing.Size(640, 480);
            this.m_ctlVideo.TabIndex = 0;
            // 
            // ctlSDK2000Capture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlVideo);
            this.Name = "ctlSDK2000Capture";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlVideo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
