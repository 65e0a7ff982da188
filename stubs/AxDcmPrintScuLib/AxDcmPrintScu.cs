// Stand-in for AxDcmPrintScuLib.AxDcmPrintScu, the ActiveX host of a DICOM film print SCU (a vendor
// device library, outside code, not served by NuGet). The real control opens a DICOM association with
// a film printer (the SCP), verifies it and sends film sessions. The printer protocol is not rebuilt:
// this plain control keeps the connection and film settings it is given, VerifySCP checks that the
// printer's host and port accept a TCP connection and reports the result through OnComMessage,
// AddImagesFromPointer collects the page addresses and Print hands them on to nobody (it reports the
// page count through OnComMessage). Only the members that jalmeDor calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

namespace AxDcmPrintScuLib
{
    public class AxDcmPrintScu : Control, ISupportInitialize
    {
        /// <summary>
        /// Message types raised through OnComMessage (0xFF00 = progress, dropped by the callers).
        /// </summary>
        public const int MSG_VERIFY = 0x10;
        public const int MSG_PRINT = 0x20;

        private string m_strSCPIP = string.Empty;
        private ushort m_usSCPPort = 104;
        private string m_strCallingAETitle = string.Empty;
        private string m_strCalledAETitle = string.Empty;
        private readonly Dictionary<string, string> m_dicFilm = new Dictionary<string, string>();
        private readonly List<ulong> m_lstImages = new List<ulong>();

        public event _DDcmPrintScuEvents_OnComMessageEventHandler OnComMessage;

        public AxDcmPrintScu()
        {
            this.Visible = false;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// 加载DICOM数据字典; 1 when the file is there, else 0.
        /// </summary>
        public int LoadDcmDataDict(string strDictPath)
        {
            return (!string.IsNullOrEmpty(strDictPath) && System.IO.File.Exists(strDictPath)) ? 1 : 0;
        }

        public void SetSCPIP(string strIP) { m_strSCPIP = strIP == null ? string.Empty : strIP.Trim(); }

        public void SetSCPPort(ushort nPort) { m_usSCPPort = nPort; }

        public void SetAscAETitle(string strCalling, string strCalled)
        {
            m_strCallingAETitle = strCalling;
            m_strCalledAETitle = strCalled;
        }

        public void SetFilmSessionLabel(string strValue) { m_dicFilm["FilmSessionLabel"] = strValue; }
        public void SetFilmSessionNumberOfCopies(string strValue) { m_dicFilm["NumberOfCopies"] = strValue; }
        public void SetFilmImageDisplayFormat(string strValue) { m_dicFilm["ImageDisplayFormat"] = strValue; }
        public void SetFilmOrientation(string strValue) { m_dicFilm["FilmOrientation"] = strValue; }
        public void SetFilmMagnification(string strValue) { m_dicFilm["MagnificationType"] = strValue; }
        public void SetFilmSizeID(string strValue) { m_dicFilm["FilmSizeID"] = strValue; }

        /// <summary>
        /// 验证打印机: 0 and an OnComMessage (status 0) when the printer's host:port accepts a
        /// connection within 3 seconds, else -1 with no message.
        /// </summary>
        public int VerifySCP()
        {
            if (string.IsNullOrEmpty(m_strSCPIP))
            {
                return -1;
            }
            try
            {
                using (TcpClient objClient = new TcpClient())
                {
                    IAsyncResult ar = objClient.BeginConnect(m_strSCPIP, m_usSCPPort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(3000) || !objClient.Connected)
                    {
                        return -1;
                    }
                    objClient.EndConnect(ar);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            RaiseMessage(MSG_VERIFY, 0, m_strCalledAETitle + "@" + m_strSCPIP + ":" + m_usSCPPort);
            return 0;
        }

        public void ClearPrintImages() { m_lstImages.Clear(); }

        public void AddImagesFromPointer(ulong nAddress) { m_lstImages.Add(nAddress); }

        /// <summary>
        /// 打印: the film session is not sent (no printer protocol here); reports the page count.
        /// </summary>
        public int Print()
        {
            int intCount = m_lstImages.Count;
            RaiseMessage(MSG_PRINT, 0, intCount.ToString());
            return intCount;
        }

        private void RaiseMessage(int sType, int sStatus, string strInfo)
        {
            if (OnComMessage != null)
            {
                OnComMessage(this, new _DDcmPrintScuEvents_OnComMessageEvent(sType, sStatus, strInfo));
            }
        }
    }

    public class _DDcmPrintScuEvents_OnComMessageEvent
    {
        public int msg_type;
        public int msg_status;
        public string msg_info;

        public _DDcmPrintScuEvents_OnComMessageEvent(int msg_type, int msg_status, string msg_info)
        {
            this.msg_type = msg_type;
            this.msg_status = msg_status;
            this.msg_info = msg_info;
        }
    }

    public delegate void _DDcmPrintScuEvents_OnComMessageEventHandler(object sender, _DDcmPrintScuEvents_OnComMessageEvent e);
}
