/*
 * Launches the outpatient call screen program, and asks once whether it should be enabled.
 * m_mthRunning acts only when ListenMsmq\ScreenType is "1" or "7", then reads IsUseScreen from the
 * Led_3Y settings. An empty value makes it call m_mthSetting, which asks the user and writes the
 * answer into Led_3Y.xml. The launch then goes ahead whatever the answer.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public class ExeRunnig
    {

        public void m_mthRunning()
        {
            //只有出诊时加载
            if (ConfigManager.m_strReadXmlConfig("ListenMsmq\\ScreenType").Trim() != "1"
                && ConfigManager.m_strReadXmlConfig("ListenMsmq\\ScreenType").Trim() != "7")
            {
                return;
            }

            // Any IsUseScreen value other than "1" or empty, such as "0", leaves isShow false, so
            // nothing is started.
            bool isShow = false;
            string strRead = ConfigManager.m_strReadXmlLed_3Y("IsUseScreen");
            if (strRead == "1")
            {
                isShow = true;
            }
            if (strRead == "")
            {
                // m_mthSetting returns early unless ScreenType is "1", so with "7" no question is
                // asked.
                m_mthSetting();
                isShow = true;
            }

            if (isShow)
            {
                // The executable is started only when no running process has exactly this name.
                Process[] processes = Process.GetProcesses();
                bool isFind = false;
                foreach (Process p in processes)
                {
                    if (p.ProcessName == "Opd.Call.Led.Gui")
                    {
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                    Process.Start(Application.StartupPath + "\\" + "Opd.Call.Led.Gui.exe");
            }
        }

        #region 复制的设置功能,设置是否需要启用门诊叫号屏

        public void m_mthSetting()
        {
            //只有出诊时加载
            if (ConfigManager.m_strReadXmlConfig("ListenMsmq\\ScreenType").Trim() != "1")
            {
                return;
            }
            DialogResult result = MessageBox.Show("本机是否需要启用门诊叫号屏？", "设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            bool modify = false;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // A null resolver keeps the loader from fetching external resources that the file
            // references.
            doc.XmlResolver = null;
            try
            {
                doc.Load(ConfigManager.ConfigPath + "\\3y\\Led_3Y.xml");

                // Only children of a root element named Main are edited; without it the file is
                // saved back unchanged.
                System.Xml.XmlNode node = doc.SelectSingleNode("Main");

                if (node != null)
                {
                    foreach (System.Xml.XmlNode subnode in node.ChildNodes)
                    {
                        if (subnode.Name.ToLower() == "IsUseScreen".ToLower())
                        {
                            subnode.InnerXml = result == DialogResult.Yes ? "1" : "0";
                            modify = true;
                            break;
                        }
                    }
                    if (!modify)
                    {
                        System.Xml.XmlElement subnode = doc.CreateElement("IsUseScreen");
                        subnode.InnerXml = result == DialogResult.Yes ? "1" : "0";
                        node.AppendChild(subnode);
                    }
                }
                doc.Save(ConfigManager.ConfigPath + "\\3y\\Led_3Y.xml");
            }

            catch (Exception ex)
            {
                // Load or save errors are only shown; the setting is then not written.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
