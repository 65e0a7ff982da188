using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led.Gui
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The screen runs without a login: its hospital (Screen\HjalririaId in Opd.Call.Led\3y\Lcd_3Y.xml, the seeded
            // hospital when unset) is read before the screen asks the middle tier for the area's doctors and waiting patients.
            string strHjalririaID = ConfigManager.m_strReadXmlLcd_3Y("Screen\\HjalririaId").Trim();
            try
            {
                new jalmeDor.Base.Global.Info.clsGlobalValueTool().m_mthInitGlobalHjalriria(strHjalririaID == string.Empty ? "0000001" : strHjalririaID);
            }
            catch (Exception objEx)
            {
                LogError.m_mthWriteLogError("取医院信息失败：" + objEx.Message);
            }

            // This starts frmLCDScreen_3y, not frmLEDScreenWait_GY.
            Application.Run(new frmLCDScreen_3y());
        }
    }
}
