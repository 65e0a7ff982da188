/*
 * Builds the screen form the application shows. CreateScreen first runs the middle-tier server
 * list setup, then reads Opd.Register.Led\Config.xml under the startup folder. It chooses a form
 * class from the value attribute of the ScreenType element keyed AnyOne. For values 1 to 3 it also
 * copies the new form's ConfigPath into the static ConfigPath of the matching settings class, so
 * that class reads the same file as the form.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace jalmeDor.Opd.Register.Led.Gui
{
    /// <summary>
    /// 类名： clsScreenManager.cs
    /// 功能说明：根据配置创建电子屏幕
    /// </summary>
    public class clsScreenManager
    {
        /// <summary>
        /// Built once when the class is first used, from the application's startup folder.
        /// </summary>
        private static string _strConfigPath = Application.StartupPath + "\\Opd.Register.Led\\Config.xml";
        /// <summary>
        /// 创建屏幕 卡机屏幕、预约叫号屏幕、普通医生诊列屏幕、4楼电子屏屏幕
        /// </summary>
        /// <returns></returns>
        public static Form CreateScreen()
        {
            // Runs before the file check, so it happens even when no form is built.
            Base.ObjectGenerator.clsObjectGenerator.m_mthCreateDynamicMiddleTierServersList();
            Form objScreenForm = null;
            if (File.Exists(_strConfigPath))
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(_strConfigPath);
                // The XmlNodeList indexer yields null when there is no Screen element, and the
                // null checks below depend on that.
                XmlNode root = xd.DocumentElement.SelectNodes("//Screen")[0];
                // The leading // searches the whole document, so the ScreenType element does not
                // have to sit inside the Screen element.
                XmlNode node = root == null ? null : root.SelectSingleNode("//ScreenType[@key='AnyOne']");
                // The matching node must have a value attribute for the switch to read.
                if (root != null && node != null)
                {
                    // Values 1 to 3 pick a layout and hand its ConfigPath to the matching settings
                    // class. Any other value opens the GARROTRA screen. A missing file or node returns
                    // null.
                    switch (node.Attributes["value"].Value.Trim())
                    {
                        case "1":
                            objScreenForm = new frmDoctorPlanElectronicScreen_3yNew();
                            // ConfigPath is read from the new form instance and copied to the
                            // static field of frmDoctorPlanCustomSet_3yNew.
                            frmDoctorPlanCustomSet_3yNew.ConfigPath = ((frmDoctorPlanElectronicScreen_3yNew)objScreenForm).ConfigPath;
                            break;
                        case "2":
                            objScreenForm = new frmDoctorPlanElectronicScreen_SELBEZO();
                            // Cases 2 and 3 both write frmDoctorPlanCustomSet.ConfigPath, each
                            // with its own form's path.
                            frmDoctorPlanCustomSet.ConfigPath = ((frmDoctorPlanElectronicScreen_SELBEZO)objScreenForm).ConfigPath;
                            break;
                        case "3":
                            objScreenForm = new frmDoctorPlanElectronicScreen_GDHY();
                            frmDoctorPlanCustomSet.ConfigPath = ((frmDoctorPlanElectronicScreen_GDHY)objScreenForm).ConfigPath;
                            break;
                        default:
                            // This case sets no ConfigPath on any settings class.
                            objScreenForm = new frmDoctorPlanElectronicScreen_GARROTRA();
                            break;
                    }
                }
            }
            return objScreenForm;
        }
    }
}
