/*
 * Reads a card number from a serial card reader through a native library on a BackgroundWorker
 * thread, and reports it through the ReadCardCompleted event as a clsReadCardResult. The
 * constructor takes the port and track from configuration, but only when the configured
 * workstation name equals this machine's host name; otherwise both stay empty. Each read opens the
 * port, reads one track, maps the library's return codes to a status and a text, and closes the
 * port. The same text field carries either the padded card number or an error message, and the
 * status tells which.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using jalmeDor.Base.Wts;

namespace jalmeDor.Ipd.Base.Gui
{
    #region 磁卡读取类
    public class clsRWCardControl
    {
        /// <summary>
        /// Native entry points, called from m_mthReadCard in the order Init_com, Rcard, close_com.
        /// </summary>
        [DllImport("JINCARD7.DLL")]
        private static extern int Init_com(string strSet);
        [DllImport("JINCARD7.DLL")]
        private static extern void close_com();
        [DllImport("JINCARD7.DLL")]
        private static extern int Rcard(System.Text.StringBuilder strOut, int intTrack);

        #region 事件声明

        /// <summary>
        /// Raised when the worker completes, carrying the last read's text and status.
        /// </summary>
        public event delReadCardCompleted ReadCardCompleted;
        #endregion
       
        /// <summary>
        /// Created in the constructor. One worker serves every read, so only one read can run at a
        /// time.
        /// </summary>
        private BackgroundWorker bwCard = null;
        public clsRWCardControl()
        {
            m_mthInitCardMachine();
            bwCard = new BackgroundWorker();
            bwCard.WorkerSupportsCancellation = true;
            bwCard.DoWork += new DoWorkEventHandler(bwCard_DoWork);
            bwCard.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwCard_RunWorkerCompleted);
        }

        void bwCard_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // With no subscribers the result is dropped.
            if (ReadCardCompleted != null)
            {
                ReadCardCompleted(this, new clsReadCardResult(m_strCardNo, m_intStatus));
            }
        }

        #region account

        private string m_strCom = "";
        private string m_strTrack = "";
        private string m_strCardNo = "";
        private int m_intStatus = 0;
        #endregion
        #region 私有方法
        private bool blnIsToRead = false;
       
        void m_mthInitCardMachine()
        {
            // All three settings come from the register section; the port and track values are
            // kept only if non-empty.
            string _strWorkStation = clsBIHPublic.m_strReadXML("register", "SJECardWorkStationName", "AnyOne");
            if (_strWorkStation == System.Net.Dns.GetHostName())
            {
                string _strCom = clsBIHPublic.m_strReadXML("register", "SJECardCom", "AnyOne");
                if (_strCom != string.Empty)
                {
                    m_strCom = _strCom;
                }
                string _strTrack = clsBIHPublic.m_strReadXML("register", "SJECardTrack", "AnyOne");
                if (_strTrack != string.Empty)
                {
                    m_strTrack = _strTrack;
                }
            }
        }

        private void bwCard_DoWork(object sender, DoWorkEventArgs e)
        {
            m_mthReadCard();
        }
        /// <summary>
        /// 读取磁卡线程
        /// </summary>
        private void m_mthReadCard()
        {
            // The fields are reset at the start so a failed read never reports a previous card
            // number.
            m_strCardNo = "";
            m_intStatus = 0;
            try
            {
                //初始化串口,9600波特，无校验，8个数据位，1个停止位 
                int result = Init_com(m_strCom + ",9600,N,8,1");
                m_intStatus = result;
                switch (result)
                {
                    case -3:
                        m_strCardNo = "串口设置错误。";
                        break;
                    case -1:
                        m_strCardNo = "串口打开错误。";
                        break;
                    case 0:
                        m_strCardNo = "通信失败。";
                        break;
                    case 1:
                        m_strCardNo = "初始化正确。";
                        break;
                    default:
                        m_strCardNo = "未知信息。";
                        break;
                }
                // Any initialisation result other than 1 stops here, and the finally block still
                // closes the port.
                if (result != 1)
                    return;
                //定义一个容量为30的缓冲区
                System.Text.StringBuilder str = new System.Text.StringBuilder(30);

                // SJECardTrack must be an integer string. If it is empty or non-numeric, the read
                // ends here as a settings error before Rcard runs.
                int intTrack;
                if (!int.TryParse(m_strTrack, out intTrack))
                {
                    m_intStatus = -3;
                    m_strCardNo = "串口设置错误";
                    return;
                }
                result = Rcard(str, intTrack);
                m_intStatus = result;
                switch (result)
                {
                    case -1:
                        m_strCardNo = "所选串行口打不开";
                        break;
                    case -2:
                        m_strCardNo = "与磁卡读写机通信失败(磁卡机没有与主机连接或连接不正确)";
                        break;
                    case -3:
                        m_strCardNo = "串口设置错误";
                        break;
                    case -4:
                        m_strCardNo = "读卡错误";
                        break;
                    case -41:
                        m_strCardNo = "第一磁道读卡失败";
                        break;
                    case -42:
                        m_strCardNo = "第二磁道读卡失败";
                        break;
                    case -43:
                        m_strCardNo = "第三磁道读卡失败";
                        break;
                    case -5:
                        m_strCardNo = "用户 ESC 退出当前操作";
                        break;
                    case -6:
                        m_strCardNo = "读卡操作超时，现退出当前操作";
                        break;
                    case -8:
                        m_strCardNo = "通信失败";
                        break;
                    default:
                        m_strCardNo = "未知信息";
                        break;
                }
                // On success the buffer is left-padded with zeros to 10 characters, so 12345
                // becomes 0000012345; longer values are kept whole.
                if (result == 1)
                    m_strCardNo = str.ToString().PadLeft(10, '0');
                else
                {
                    m_intStatus = result;
                    // A positive code other than 1 is turned into -1 so it reads as a failure. A
                    // code of 0 stays 0 and comes with the unknown-information text.
                    if(m_intStatus >0)
                        m_intStatus =-1;
                }
            }
            finally
            {
                // Runs on every path, including the early returns, so the port is closed after
                // each attempt.
                close_com();
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 准备读卡
        /// </summary>
        /// <param name="p_strCardNo"></param>
        /// <param name="p_intStatus"></param>
        public void m_mthReadyReadCard(out string p_strCardNo, out int p_intStatus)
        {
            blnIsToRead = true;
            p_strCardNo = "";
            p_intStatus = 0;
            try
            {
                // RunWorkerAsync throws InvalidOperationException if a read is already running.
                // The empty catch drops that, so the call simply returns.
                bwCard.RunWorkerAsync();
            }
            catch
            {
            }
            // The out values are copied right after the worker starts, so they hold whatever the
            // fields contain at that moment. The finished result arrives through
            // ReadCardCompleted.
            p_strCardNo = m_strCardNo;
            p_intStatus = m_intStatus;
        }
        public void m_mthStopReadCard()
        {

            if (blnIsToRead)
            {
                blnIsToRead = false;

                // CancelAsync only sets CancellationPending, which m_mthReadCard never checks, so
                // a read already in progress runs to completion.
                bwCard.CancelAsync();
            }
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// 读卡对象
    /// </summary>
    public class clsReadCardResult
    {
        #region 变量
        /// <summary>
        /// Set once in the constructor from bwCard_RunWorkerCompleted's values. The card text holds
        /// an error message whenever the status is not 1.
        /// </summary>
        private string strCardNo;

        private int intStatus;
        #endregion
        #region 属性
        public string m_strCardNO
        {
            get
            {
                return strCardNo;
            }
        }

        public int m_intStatus
        {
            get
            {
                return intStatus;
            }
        }

        #endregion
        #region 构造
        public clsReadCardResult(string p_strCardNo, int p_intStatus)
        {
            strCardNo = p_strCardNo;
            intStatus = p_intStatus;
        }
        #endregion
    }
}
