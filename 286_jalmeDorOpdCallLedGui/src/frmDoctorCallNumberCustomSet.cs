/*
 * A settings dialog for the doctor call-number display, whose live settings are the public static
 * fields below, so other code can read them without an instance and they outlive the form. The
 * Load handler copies those fields into the text boxes. Apply parses the boxes back into the
 * fields, using a per-field default when parsing fails. Confirm first writes the raw box text into
 * the XML settings file, then applies it and closes. Cancel re-reads the file, so anything applied
 * since the last save is undone, and m_mthReadXML can also be called on its own to fill the fields
 * from the file.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.IO;

using jalmeDor;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public partial class frmDoctorCallNumberCustomSet : Form
    {
        #region 成员变量
        //单屏时间
        public static int m_intViewTime = 5;
        //单屏行数
        public static int m_intViewLineCount = 6;

        //初始高度
        public static int m_intInitHeght = 0;
        //横坐标
        public static int m_intPosX = 0;
        //纵坐标
        public static int m_intPosY = 0;
        //科室ID
        public static string m_strDeptID = "0";
        //自定义信息
        public static string m_strCustomInfo = "请注意：请过号病人到分诊台报到！";
        //显示高度和宽度
        public static int m_intHeight = 0;
        /// <summary>
        /// Like every static above, this holds the live value: Load shows it, while Apply and
        /// m_mthReadXML overwrite it, and the value stays set after the dialog closes.
        /// </summary>
        public static int m_intWidth = 0;
        //房间号字体
        public static string m_strRoomFont = "宋体";
         //房间号字体大小
        public static int m_intRoomSize = 20;
        //头部和底部字体
        public static string m_strTopAndBottomFont = "宋体";
         //头部和底部字体大小
        public static int m_intTopAndBottomSize = 20;
        //候诊列表字体
        public static string m_strWaitFont = "宋体";
         //候诊列表字体大小
        public static int m_intWaitSize = 20;
        #endregion

        #region 构造函数
        /// <summary>
        /// Only builds the controls; the boxes are filled later by the Load handler from the static
        /// fields, not here.
        /// </summary>
        public frmDoctorCallNumberCustomSet()
        {
            InitializeComponent();
        }
        #endregion

        #region  确定按钮，保存返回
        /// <summary>
        /// Saves, applies and closes, in that order.
        /// </summary>
        private void m_cmdConfirm_Click(object sender, EventArgs e)
        {
           // Writes the trimmed box text to the file unparsed, so an empty or non-numeric entry is
           // stored as typed, while the statics then get Apply's default for it.
           m_mthRepalceXML();
           // The handler ignores its arguments, so passing nulls reuses the Apply logic directly.
           m_cmdUse_Click(null,null);
           this.Close();
        }
        #endregion

        #region 取消按钮，返回
        /// <summary>
        /// Closes without saving, and first reloads the statics from the file so values changed by
        /// an earlier Apply revert to the saved ones; if the file is missing, m_mthReadXML changes
        /// nothing and the applied values remain.
        /// </summary>
        private void m_cmdCancle_Click(object sender, EventArgs e)
        {
            m_mthReadXML();
            this.Close();
        }
        #endregion

        #region 应用按钮
        /// <summary>
        /// Copies every box into its static field, each in its own try so one bad entry falls back
        /// to its default without stopping the rest. Example: line count "12" gives 12, while an
        /// empty box makes int.Parse throw a FormatException and gives 6. Nothing is written to the
        /// file here.
        /// </summary>
        private void m_cmdUse_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim removes surrounding spaces before parsing, so " 8 " parses to 8.
                m_intViewLineCount = int.Parse(this.m_txtViewLine.Text.Trim());
            }
            catch
            {
                m_intViewLineCount = 6;
            }
            try
            {
                m_intViewTime = int.Parse(this.m_txtViewTime.Text.Trim());
            }
            catch
            {
                m_intViewTime = 5;
            }
            try
            {
                // The X and Y boxes accept only digits and backspace, so a negative coordinate
                // can't be typed in; an empty box falls back to 0.
                m_intPosX = int.Parse(this.txtXPos.Text.Trim());
            }
            catch
            {
                m_intPosX = CLEAN_DEFAULTSET_POSX;
            }
            try
            {
                m_intPosY = int.Parse(this.txtYPos.Text.Trim());
            }
            catch
            {
                m_intPosY = CLEAN_DEFAULTSET_POSY;
            }
            try
            {
                // TextBox.Text returns an empty string rather than null, so this cannot throw and
                // an empty box stores an empty string, not the default message.
                m_strCustomInfo = this.m_txtCustomInfo.Text.Trim();
            }
            catch
            {
                m_strCustomInfo = CLEAN_DEFAULTSET_CUSTOMINFO;
            }
            try
            {
                // Height and width have no key filter; text such as "12a" fails to parse and falls
                // back to 0.
                m_intHeight = int.Parse(this.txtHeight.Text.Trim());
            }
            catch
            {
                m_intHeight = CLEAN_DEFAULTSET_HEIGHT;
            }
            try
            {
                m_intWidth = int.Parse(this.txtWidth.Text.Trim());
            }
            catch
            {
                m_intWidth = CLEAN_DEFAULTSET_WIDTH;
            }
            try
            {
                // As with the custom info, an empty font box stores an empty font name rather than
                // the default font.
                m_strTopAndBottomFont = this.txtTopAndBottomFont.Text.Trim();
            }
            catch
            {
                m_strTopAndBottomFont = CLEAN_TOPANDBOTTOM_FONE;
            }
            try
            {
                m_intTopAndBottomSize = int.Parse(this.txtTopAndBottomSize.Text.Trim());
            }
            catch
            {
                m_intTopAndBottomSize = CLEAN_TOPANDBOTTOM_SIZE;
            }
            try
            {
                m_strWaitFont = this.txtWaitFont.Text.Trim();
            }
            catch
            {
                m_strWaitFont = CLEAN_WAITLIST_FONE;
            }
            try
            {
                m_intWaitSize = int.Parse(this.txtWaitSize.Text.Trim());
            }
            catch
            {
                m_intWaitSize = CLEAN_WAITLIST_SIZE;
            }
            try
            {
                m_strRoomFont = this.txtRoomFont.Text.Trim();
            }
            catch
            {
                m_strRoomFont = CLEAN_ROOM_FONE;
            }
            try
            {
                m_intRoomSize = int.Parse(this.txtRoomSize.Text.Trim());
            }
            catch
            {
                m_intRoomSize = CLEAN_ROOM_SIZE;
            }
        }
        #endregion

        #region 加载方法
        /// <summary>
        /// Runs each time the form loads and shows the current static values, so it reflects
        /// whatever m_mthReadXML or an earlier Apply last set.
        /// </summary>
        private void frmDoctorCallNumberCustomSet_Load(object sender, EventArgs e)
        {
            this.m_txtViewLine.Text = m_intViewLineCount.ToString();
            this.m_txtViewTime.Text = m_intViewTime.ToString();
            this.txtXPos.Text = m_intPosX.ToString();
            this.txtYPos.Text = m_intPosY.ToString();
            this.m_txtCustomInfo.Text = m_strCustomInfo;
            this.txtHeight.Text = m_intHeight.ToString();
            this.txtWidth.Text = m_intWidth.ToString();
            this.txtTopAndBottomFont.Text = m_strTopAndBottomFont;
            this.txtTopAndBottomSize.Text = m_intTopAndBottomSize.ToString();
            this.txtWaitFont.Text = m_strWaitFont;
            this.txtWaitSize.Text = m_intWaitSize.ToString();
            this.txtRoomSize.Text = m_intRoomSize.ToString();
            this.txtRoomFont.Text = m_strRoomFont.ToString();
        }
        #endregion

        #region 保存XML
        /// <summary>
        /// Updates the existing value attributes in the settings file from the text boxes and saves
        /// it; it never creates elements, and it leaves DeptID as it is.
        /// </summary>
        private void m_mthRepalceXML()
        {
            // The file sits in a soldafen subfolder of ConfigManager.ConfigPath; m_mthReadXML
            // builds the same path, and the two must stay in step.
            string strFilePath = ConfigManager.ConfigPath +"\\soldafen\\Lcd_soldafen.xml";
            try
            {
                if (File.Exists(strFilePath))
                {

                    // Only elements whose key attribute equals this string are matched, both here
                    // and in m_mthReadXML.
                    string strKey = "AnyOne";
                    //存放系统初始化文件参数值
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities referenced
                    // by the file.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(strFilePath);
                    // Takes the first DoctorCallNumberScreen element found anywhere in the
                    // document.
                    XmlNode SystemConfigSetting = xmldoc.DocumentElement.SelectNodes("//DoctorCallNumberScreen")[0];
                    //修改
                    XmlNode node = SystemConfigSetting.SelectSingleNode("//ViewLine[@key='" + strKey + "']");
                    // Because each path starts with //, the lookup searches from the document
                    // root, not just under the element above. A missing element is skipped, so the
                    // file keeps no new value for that setting.
                    if (SystemConfigSetting != null && node != null)
                    {
                        // If the element has no value attribute, this throws, the outer catch
                        // shows a message, and the remaining settings are not written.
                        node.Attributes["value"].Value =  this.m_txtViewLine.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//ViewTime[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value =this.m_txtViewTime.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//PosX[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value =this.txtXPos.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//PosY[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value=this.txtYPos.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//Height[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtHeight.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//Width[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtWidth.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//TopAndBottomFont[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtTopAndBottomFont.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//TopAndBottomSize[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtTopAndBottomSize.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//WaitFont[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtWaitFont.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//WaitSize[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtWaitSize.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//RoomFont[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtRoomFont.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//RoomSize[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.txtRoomSize.Text.Trim();
                    }
                    node = SystemConfigSetting.SelectSingleNode("//CustomInfo[@key='" + strKey + "']");
                    if (SystemConfigSetting != null && node != null)
                    {
                        node.Attributes["value"].Value = this.m_txtCustomInfo.Text.Trim();
                    }
                    // Saving is the last step, so any exception before it leaves the file on disk
                    // unchanged.
                    xmldoc.Save(strFilePath);
                }
                else
                {
                    // A missing file is reported but not created; the caller still runs Apply and
                    // closes.
                    MessageBox.Show("丢失文件:" + strFilePath);
                }
            }
            catch (Exception ex)
            {
                // Any load, lookup or save failure ends here with the exception message appended.
                MessageBox.Show("缺少loginfile里面的一段配置！ \r\n" + ex.Message);
            }
        }
        #endregion

        #region 读取XML
        /// <summary>
        /// Static, so the settings can be loaded before any dialog exists. Each setting is read on
        /// its own, and a missing element, missing attribute or unparsable value sets just that
        /// field to its default. If the file is missing, the statics are left untouched with no
        /// message.
        /// </summary>
        public static void m_mthReadXML()
        {
            try
            {
                // Same file as m_mthRepalceXML writes.
                String strFilePath = ConfigManager.ConfigPath + "\\soldafen\\Lcd_soldafen.xml";
                if (File.Exists(strFilePath))
                {

                    string strKey = "AnyOne";
                    //存放系统初始化文件参数值
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(strFilePath);
                    XmlNode SystemConfigSetting = xmldoc.DocumentElement.SelectNodes("//DoctorCallNumberScreen")[0];

                    XmlNode node = SystemConfigSetting.SelectSingleNode("//ViewTime[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        // If the element is missing, node is null and reading Attributes throws,
                        // so the catch below sets the default; for example, "abc" or a number
                        // beyond the int range also yields 5.
                        try
                        {
                            m_intViewTime = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intViewTime = 5;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//ViewLine[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intViewLineCount = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intViewLineCount = 6;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//PosX[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intPosX = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosX = CLEAN_DEFAULTSET_POSX;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//PosY[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intPosY = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosY = CLEAN_DEFAULTSET_POSY;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//Height[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intHeight = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intHeight = CLEAN_DEFAULTSET_HEIGHT;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//Width[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intWidth = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intWidth = CLEAN_DEFAULTSET_WIDTH;
                        }
                    }
                    // DeptID is only read here; the dialog has no box for it and saving does not
                    // touch it.
                    node = SystemConfigSetting.SelectSingleNode("//DeptID[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_strDeptID = node.Attributes["value"].Value.Trim();
                        }
                        catch
                        {
                            m_strDeptID = CLEAN_DEFAULTSET_DEPTID;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//TopAndBottomFont[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_strTopAndBottomFont = node.Attributes["value"].Value.Trim();
                        }
                        catch
                        {
                            m_strTopAndBottomFont = CLEAN_TOPANDBOTTOM_FONE;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//TopAndBottomSize[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intTopAndBottomSize = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intTopAndBottomSize = CLEAN_TOPANDBOTTOM_SIZE;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//RoomFont[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_strRoomFont = node.Attributes["value"].Value.Trim();
                        }
                        catch
                        {
                            m_strRoomFont = CLEAN_ROOM_FONE;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//RoomSize[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intRoomSize = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intRoomSize = CLEAN_ROOM_SIZE;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//WaitFont[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_strWaitFont = node.Attributes["value"].Value.Trim();
                        }
                        catch
                        {
                            m_strWaitFont = CLEAN_WAITLIST_FONE;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//WaitSize[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_intWaitSize = int.Parse(node.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intWaitSize = CLEAN_WAITLIST_SIZE;
                        }
                    }
                    node = SystemConfigSetting.SelectSingleNode("//CustomInfo[@key='" + strKey + "']");
                    if (SystemConfigSetting != null)
                    {
                        try
                        {
                            m_strCustomInfo = node.Attributes["value"].Value.Trim();
                        }
                        catch
                        {
                            m_strCustomInfo = CLEAN_DEFAULTSET_CUSTOMINFO;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the document fails to load or its structure can't be walked; fields
                // read before the failure keep their new values, and later ones keep their old
                // values.
                MessageBox.Show("缺少loginfile里面的一段配置！ \r\n" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Shared KeyPress handler for the line count, time and X/Y boxes.
        /// </summary>
        private void m_txtViewLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)8 is backspace, kept so the user can still delete characters.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9')||e.KeyChar==(char)8)
            {
                e.Handled = false;
            }
            else
            {
                // Marking the key as handled drops it, so letters, spaces and signs never reach
                // the box.
                e.Handled = true;
            }
        }
        #region 常量
        /// <summary>
        /// Fallback values used when a setting can't be read or parsed; they match the initial
        /// values of the static fields, so a failed read gives the same result as a fresh start.
        /// </summary>
        public const int CLEAN_DEFAULTSET_VIEWTIME = 5;
        public const int CLEAN_DEFAULTSET_VIEWLINECOUNT = 6;
        public const int CLEAN_DEFAULTSET_POSX = 0;
        public const int CLEAN_DEFAULTSET_POSY = 0;
        public const string CLEAN_DEFAULTSET_DEPTID = "0";
        public const string CLEAN_DEFAULTSET_CUSTOMINFO = "请注意：请过号病人到分诊台报到！";
        public const int CLEAN_DEFAULTSET_HEIGHT = 0;
        public const int CLEAN_DEFAULTSET_WIDTH = 0;

        /// <summary>
        /// Font fallbacks for the room, header/footer and waiting-list text, each paired with a
        /// default size of 20.
        /// </summary>
        public const string CLEAN_ROOM_FONE = "宋体";
        public const int CLEAN_ROOM_SIZE = 20;
        public const string CLEAN_TOPANDBOTTOM_FONE = "宋体";
        public const int CLEAN_TOPANDBOTTOM_SIZE = 20;
        public const string CLEAN_WAITLIST_FONE = "宋体";
        public const int CLEAN_WAITLIST_SIZE = 20;
        #endregion
    }
}
