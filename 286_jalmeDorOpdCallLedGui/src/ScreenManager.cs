/*
 * Wraps a single display screen chosen by a type code and forwards visibility, border style, call,
 * clean and close requests to it. The constructor builds the screen once, and afterwards every
 * property accessor and method acts on that same m_objScreen instance. Property reads fall back to
 * fixed defaults when the screen throws, and writes that throw are ignored.
 */
using System.Windows.Forms;

using jalmeDor.Opd.ValueObject;
namespace jalmeDor.Opd.Call.Led.Gui
{
    public class ScreenManager
    {
        /// <summary>
        /// 螢幕的外觀形式
        /// </summary>
        public FormBorderStyle FormBorderStyle
        {
            get
            {
                // If the screen throws, the getter reports FormBorderStyle.None instead of
                // failing.
                FormBorderStyle screenStyle = FormBorderStyle.None;
                try
                {
                    screenStyle = m_objScreen.FormBorderStyle;
                }
                catch
                {
                    screenStyle = FormBorderStyle.None;
                }
                return screenStyle;
            }
            set
            {
                try
                {
                    m_objScreen.FormBorderStyle = value;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 螢幕是否可見
        /// </summary>
        public bool Visible
        {
            get
            {
                // A read that throws yields false, so a screen that cannot be queried is reported
                // as hidden.
                bool blnReturn = false;
                try
                {
                    blnReturn = m_objScreen.Visible;
                }
                catch
                {
                    blnReturn = false;
                }
                return blnReturn;
            }
            set
            {
                try
                {
                    m_objScreen.Visible = value;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 展示螢幕
        /// </summary>
        private infScreenInterface m_objScreen = null;

        /// <summary>
        /// 螢幕管理類構造函數
        /// </summary>
        public ScreenManager(string p_strScreenType,NotifyIcon p_niIcon)
        {
            // Codes "1" to "7" each pick a specific screen. Any other string, including null,
            // falls to the default frmLCDScreen_Double_Max, so m_objScreen is assigned on every
            // path.
            switch (p_strScreenType)
            {
                // Only codes "1" and "5" receive the notify icon, which is set on the concrete
                // type after the cast.
                case "1":
                    m_objScreen = new frmLEDScreen_solreto();
                    ((frmLEDScreen_solreto)m_objScreen).Icon = p_niIcon;
                    break;
                case "2":
                    m_objScreen = new frmLCDScreen_HY();
                    break;
                case "3":
                    m_objScreen = new frmLCDScreen_CP();
                    break;
                case "4":
                    m_objScreen = new frmDoctorCallNumberScreen();
                    break;
                case "5":
                    m_objScreen = new frmLEDScreen_GY();
                    ((frmLEDScreen_GY)m_objScreen).Icon = p_niIcon;
                    break;
                case "6":
                    m_objScreen = new frmLEDScreenWait_GY();
                    break;
                case "7":
                    m_objScreen = new frmLCDScreen_3y();
                    break;
                default:
                    m_objScreen = new frmLCDScreen_Double_Max();
                    break;
            }

            if (m_objScreen != null)
            {
                // The screen is marked hidden before Show is called, and its visibility can later
                // be changed through this class's Visible property.
                m_objScreen.Visible = false;
                m_objScreen.Show();
            }
        }

        /// <summary>
        /// 呼號
        /// </summary>
        /// <param name="p_objCallInfo">病人呼叫資訊VO對象</param>
        public void m_mthCall(clsVO_CallInfo p_objCallInfo)
        {
            if (m_objScreen != null)
            {
                // Passes the patient call info VO unchanged to the selected screen.
                m_objScreen.Call(p_objCallInfo);
            }
        }

        /// <summary>
        /// 清除螢幕的呼叫號碼
        /// </summary>
        public void m_mthClean()
        {
            if (m_objScreen != null)
            {
                m_objScreen.Clean();
            }
        }

        /// <summary>
        /// 關閉展示螢幕
        /// </summary>
        public void m_mthClose()
        {
            if (m_objScreen != null)
            {
                // m_objScreen stays set after Close, so any later call is still forwarded to the
                // closed screen.
                m_objScreen.Close();
            }
        }
    }
}
