/*
 * Lets a user edit the doctor-schedule display screen settings and keeps them both in public
 * static fields and in an XML config file. The settings are rows per page, seconds per page, the
 * colours for on-duty and suspended doctors, and X/Y pixel positions for three screens. The static
 * fields are the shared state: Load copies them into the controls, Apply parses the controls back
 * into them, and the static m_mthReadXML refreshes them from the file. Confirm writes the control
 * text to the file, then applies it and closes; Cancel reloads the file into the statics and
 * closes. ConfigPath must be assigned before either XML method is used, because both take the path
 * only from the field that setter fills.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Led.Gui
{
    public partial class frmDoctorPlanCustomSet_3yNew : Form
    {
        #region 常量
        /// <summary>
        /// Fallback values used whenever a setting cannot be parsed from a text box or from the XML
        /// file. Each setting has its own constant, so a failure in one setting leaves the others
        /// untouched.
        /// </summary>
        public static Color CLEAN_DEFAULTSET_STOPCOLOR = Color.LightSeaGreen;
        public static Color CLEAN_DEFAULTSET_OUTCOLOR = Color.Tan;
        public const int CLEAN_DEFAULTSET_VIEWTIME = 5;
        public const int CLEAN_DEFAULTSET_VIEWLINECOUNT = 20;
        /// <summary>
        /// Each of the three screens defaults to X 1024 and Y 0 pixels.
        /// </summary>
        public const int CLEAN_DEFAULTSET_POSX = 1024;
        public const int CLEAN_DEFAULTSET_POSY = 0;
        public const int CLEAN_DEFAULTSET_POSX2 = 1024;
        public const int CLEAN_DEFAULTSET_POSY2 = 0;
        public const int CLEAN_DEFAULTSET_POSX3 = 1024;
        public const int CLEAN_DEFAULTSET_POSY3 = 0;
        #endregion

        #region 变量
        // 颜色变量结构
        public static Color m_objStopColor = CLEAN_DEFAULTSET_STOPCOLOR;
        public static Color m_objOutColor = CLEAN_DEFAULTSET_OUTCOLOR;

        /// <summary>
        /// Current settings shared with the rest of the program through public statics; their
        /// initial values match the default constants above.
        /// </summary>
        public static int m_intViewTime = 5;
        public static int m_intViewLineCount = 20;
        public static int m_intInitHeght = 0;
        public static int m_intPosX = 1024;
        public static int m_intPosY = 0;
        public static int m_intPosX2 = 1024;
        public static int m_intPosY2 = 0;
        public static int m_intPosX3 = 1024;
        public static int m_intPosY3 = 0;
        /// <summary>
        /// Path of the XML file that both m_mthRepalceXML and m_mthReadXML open; it is settable
        /// from outside only through ConfigPath.
        /// </summary>
        private static string _strConfigPath = string.Empty;
        #endregion

        /// <summary>
        /// 设置配置文件路径
        /// </summary>
        public static string ConfigPath
        {
            set
            {
                _strConfigPath = value;
            }
        }

        public frmDoctorPlanCustomSet_3yNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdConfirm_Click(object sender, EventArgs e)
        {
            //自定义属性经过替换XML配置文件
            m_mthRepalceXML();

            //更新到静态变量
            m_cmdUse_Click(null, null);

            // Closing after both steps means the file and the statics already hold the new values
            // when the form disappears. The file receives the raw trimmed text, while Apply
            // substitutes defaults. For example, an emptied time box saves an empty value but sets
            // m_intViewTime to 5, and a later m_mthReadXML fails to parse that value and also
            // yields 5.
            Close();
        }

        /// <summary>
        /// Reloads the saved file into the static fields before closing, so values pushed by Apply
        /// since the last save are reverted. The controls are not refreshed because the form is
        /// closing.
        /// </summary>
        private void m_cmdCancle_Click(object sender, EventArgs e)
        {
            m_mthReadXML();

            Close();
        }

        /// <summary>
        /// Parses each control into its static field independently; any parse failure falls back to
        /// that field's default constant, e.g. an empty line-count box gives 20. Nothing is written
        /// to disk here, so applied values last only until the next m_mthReadXML.
        /// </summary>
        private void m_cmdUse_Click(object sender, EventArgs e)
        {
            try
            {
                m_intViewLineCount = int.Parse(m_txtViewLine.Text.Trim());
            }
            catch
            {
                m_intViewLineCount = CLEAN_DEFAULTSET_VIEWLINECOUNT;
            }

            try
            {
                m_intViewTime = int.Parse(m_txtViewTime.Text.Trim());
            }
            catch
            {
                m_intViewTime = CLEAN_DEFAULTSET_VIEWTIME;
            }

            try
            {
                // The colour buttons' background colours act as the store for the colours picked
                // in the dialog, so Apply reads them from there.
                m_objOutColor = m_cmdOutColor.BackColor;
            }
            catch
            {
                m_objOutColor = CLEAN_DEFAULTSET_OUTCOLOR;
            }

            try
            {
                m_objStopColor = m_cmdStopColor.BackColor;
            }
            catch
            {
                m_objStopColor = CLEAN_DEFAULTSET_STOPCOLOR;
            }
            try
            {
                // Position boxes accept at most four typed digits, so each coordinate entered from
                // the keyboard is between 0 and 9999. Leading zeros parse normally, so "0800"
                // gives 800.
                m_intPosX = int.Parse(txtXPos.Text.Trim());
            }
            catch
            {
                m_intPosX = CLEAN_DEFAULTSET_POSX;
            }
            try
            {
                m_intPosY = int.Parse(txtYPos.Text.Trim());
            }
            catch
            {
                m_intPosY = CLEAN_DEFAULTSET_POSY;
            }
            try
            {
                m_intPosX2 = int.Parse(txtXPos2.Text.Trim());
            }
            catch
            {
                m_intPosX2 = CLEAN_DEFAULTSET_POSX2;
            }
            try
            {
                m_intPosY2 = int.Parse(txtYPos2.Text.Trim());
            }
            catch
            {
                m_intPosY2 = CLEAN_DEFAULTSET_POSY2;
            }
            try
            {
                m_intPosX3 = int.Parse(txtXPos3.Text.Trim());
            }
            catch
            {
                m_intPosX3 = CLEAN_DEFAULTSET_POSX3;
            }
            try
            {
                m_intPosY3 = int.Parse(txtYPos3.Text.Trim());
            }
            catch
            {
                m_intPosY3 = CLEAN_DEFAULTSET_POSY3;
            }
        }

        /// <summary>
        /// Shared Click handler for both colour buttons; it tells them apart by the sender's Name,
        /// so a renamed button would match neither case. Choosing Cancel in the dialog leaves the
        /// button colour as it was.
        /// </summary>
        private void m_cmdColor_Click(object sender, EventArgs e)
        {
            //实例化该控件
            Button ObjInstance = (Button)sender;

            // The dialog is not preset from the button, so it opens on its own default colour
            // rather than the button's current one.
            ColorDialog ObjColorDialog = new ColorDialog();

            if (ObjColorDialog.ShowDialog() == DialogResult.OK)
            {
                //选择颜色按钮
                switch (ObjInstance.Name.Trim())
                {
                    case "m_cmdOutColor":
                        m_cmdOutColor.BackColor = ObjColorDialog.Color;
                        break;
                    case "m_cmdStopColor":
                        m_cmdStopColor.BackColor = ObjColorDialog.Color;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the controls from the static fields, so the user edits whatever the statics hold
        /// when the form opens, whether defaults or values loaded earlier.
        /// </summary>
        private void frmDoctorPlanCustomSet_Load(object sender, EventArgs e)
        {
            //初始化自定义项目
            m_cmdOutColor.BackColor = m_objOutColor;
            m_cmdStopColor.BackColor = m_objStopColor;
            m_txtViewLine.Text = m_intViewLineCount.ToString();
            m_txtViewTime.Text = m_intViewTime.ToString();
            txtXPos.Text = m_intPosX.ToString();
            txtYPos.Text = m_intPosY.ToString();
            txtXPos2.Text = m_intPosX2.ToString();
            txtYPos2.Text = m_intPosY2.ToString();
            txtXPos3.Text = m_intPosX3.ToString();
            txtYPos3.Text = m_intPosY3.ToString();
        }

        /// <summary>
        /// Writes the current control values into the matching elements of the config file and
        /// saves it. A missing file shows a message and nothing is written. Any exception is shown
        /// in a message box and the file is left unsaved; this includes the case where there is no
        /// DoctorPlanElectronicScreen element and xmlNode is null.
        /// </summary>
        private void m_mthRepalceXML()
        {
            string strConfigPath = _strConfigPath;

            try
            {
                if (File.Exists(strConfigPath))
                {
                    // Every setting element is matched by this key attribute value; only elements
                    // carrying it are read or written.
                    string strKeyValue = "AnyOne";

                    XmlDocument xdoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file references.
                    xdoc.XmlResolver = null;
                    xdoc.Load(strConfigPath);

                    //自定义屏幕配置document定义
                    XmlNode xmlNode = xdoc.DocumentElement.SelectNodes("//DoctorPlanElectronicScreen")[0];
                    // The leading // makes each lookup search the whole document from its root,
                    // not only below xmlNode, so the first matching element anywhere is used. A
                    // missing element is skipped and the remaining settings are still written.
                    XmlNode xmlFindNode = xmlNode.SelectSingleNode("//ViewLine[@key='" + strKeyValue + "']");

                    if (xmlNode != null && xmlFindNode != null)
                    {
                        // Stored as the trimmed text rather than a parsed number, so the file
                        // holds whatever the box shows, even when the box is empty.
                        xmlFindNode.Attributes["value"].Value = m_txtViewLine.Text.Trim();
                    }

                    xmlFindNode = xmlNode.SelectSingleNode("//ViewTime[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = m_txtViewTime.Text.Trim();
                    }

                    xmlFindNode = xmlNode.SelectSingleNode("//OutColor[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        // Colour is stored as decimal A,R,G,B; the default Tan becomes
                        // "255,210,180,140", which is the format m_mthReadXML splits on commas.
                        xmlFindNode.Attributes["value"].Value = m_cmdOutColor.BackColor.A.ToString() + ","
                                                                + m_cmdOutColor.BackColor.R.ToString() + ","
                                                                + m_cmdOutColor.BackColor.G.ToString() + ","
                                                                + m_cmdOutColor.BackColor.B.ToString();
                    }

                    xmlFindNode = xmlNode.SelectSingleNode("//StopColor[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = m_cmdStopColor.BackColor.A.ToString() + ","
                                                                + m_cmdStopColor.BackColor.R.ToString() + ","
                                                                + m_cmdStopColor.BackColor.G.ToString() + ","
                                                                + m_cmdStopColor.BackColor.B.ToString();
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosX[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = txtXPos.Text.Trim();
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosY[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = txtYPos.Text.Trim();
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosX2[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = txtXPos2.Text.Trim();
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosY2[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = txtYPos2.Text.Trim();
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosX3[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = txtXPos3.Text.Trim();
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosY3[@key='" + strKeyValue + "']");
                    if (xmlNode != null && xmlFindNode != null)
                    {
                        xmlFindNode.Attributes["value"].Value = txtYPos3.Text.Trim();
                    }

                    // Save runs once after all updates and overwrites the file in place, so an
                    // exception before this point leaves the file unchanged.
                    xdoc.Save(strConfigPath);
                }
                else
                {
                    MessageBox.Show("丢失文件:" + strConfigPath);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// 读取文本XML相关内容
        /// </summary>
        public static void m_mthReadXML()
        {
            // Loads every setting from the config file into the static fields; being static, it
            // can refresh the settings without the form being opened. If the file is missing
            // nothing changes and no message is shown. Each setting has its own try, so a missing
            // element or attribute affects only that setting, which is reset to its default.
            try
            {
                string strConfigPath = _strConfigPath;

                if (File.Exists(strConfigPath))
                {
                    string strKeyValue = "AnyOne";

                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.Load(strConfigPath);

                    //自定义屏幕配置document定义
                    XmlNode xmlNode = xdoc.DocumentElement.SelectNodes("//DoctorPlanElectronicScreen")[0];
                    // A missing element leaves xmlFindNode null; the dereference inside the try
                    // below is then caught and the default applied.
                    XmlNode xmlFindNode = xmlNode.SelectSingleNode("//ViewTime[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intViewTime = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intViewTime = CLEAN_DEFAULTSET_VIEWTIME;
                        }
                    }

                    xmlFindNode = xmlNode.SelectSingleNode("//ViewLine[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intViewLineCount = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intViewLineCount = CLEAN_DEFAULTSET_VIEWLINECOUNT;
                        }
                    }

                    //colorvalue变量
                    string strColorValue = string.Empty;
                    string[] astrColorValue = null;

                    xmlFindNode = xmlNode.SelectSingleNode("//OutColor[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            strColorValue = xmlFindNode.Attributes["value"].Value.Trim();
                            astrColorValue = strColorValue.Split(',');
                            // Expects four comma-separated parts in A,R,G,B order; fewer parts
                            // raise an index error and the default is used. Each part is cast to
                            // byte with no range check, so "300" becomes 44 (300 − 256).
                            m_objOutColor = Color.FromArgb((byte)int.Parse(astrColorValue[0].ToString()),
                                                                (byte)int.Parse(astrColorValue[1].ToString()),
                                                                (byte)int.Parse(astrColorValue[2].ToString()),
                                                                (byte)int.Parse(astrColorValue[3].ToString()));
                        }
                        catch
                        {
                            m_objOutColor = CLEAN_DEFAULTSET_OUTCOLOR;
                        }
                    }

                    xmlFindNode = xmlNode.SelectSingleNode("//StopColor[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            strColorValue = xmlFindNode.Attributes["value"].Value.Trim();
                            astrColorValue = strColorValue.Split(',');
                            m_objStopColor = Color.FromArgb((byte)int.Parse(astrColorValue[0].ToString()),
                                                                (byte)int.Parse(astrColorValue[1].ToString()),
                                                                (byte)int.Parse(astrColorValue[2].ToString()),
                                                                (byte)int.Parse(astrColorValue[3].ToString()));
                        }
                        catch
                        {
                            m_objStopColor = CLEAN_DEFAULTSET_STOPCOLOR;
                        }
                    }
                    // Position settings follow the same pattern, each falling back to 1024 for X
                    // and 0 for Y.
                    xmlFindNode = xmlNode.SelectSingleNode("//PosX[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intPosX = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosX = CLEAN_DEFAULTSET_POSX;
                        }
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosY[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intPosY = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosY = CLEAN_DEFAULTSET_POSY;
                        }
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosX2[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intPosX2 = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosX2 = CLEAN_DEFAULTSET_POSX2;
                        }
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosY2[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intPosY2 = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosY2 = CLEAN_DEFAULTSET_POSY2;
                        }
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosX3[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intPosX3 = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosX3 = CLEAN_DEFAULTSET_POSX3;
                        }
                    }
                    xmlFindNode = xmlNode.SelectSingleNode("//PosY3[@key='" + strKeyValue + "']");
                    if (xmlNode != null)
                    {
                        try
                        {
                            m_intPosY3 = int.Parse(xmlFindNode.Attributes["value"].Value.Trim());
                        }
                        catch
                        {
                            m_intPosY3 = CLEAN_DEFAULTSET_POSY3;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Reached when the file cannot be loaded or parsed, or has no
                // DoctorPlanElectronicScreen element. These failures all occur before any setting
                // is assigned, so the static fields keep their previous values.
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Digit-only filter shared by the line-count box, the time box and all six position boxes.
        /// Char 8 is Backspace, which is allowed so users can delete. Setting Handled to true drops
        /// the keystroke, so minus signs and letters never reach the box.
        /// </summary>
        private void m_txtViewLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能录入数字
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as above, but it also admits '.' so decimal values can be typed.
        /// </summary>
        private void m_txtFontSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能录入数字
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
