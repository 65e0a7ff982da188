/*
 * Lets an operator place and size two screen forms and store those values and a hjalriria ID.
 * m_mthInitial fills eight spinners from objConfigVo, and each spinner change moves or resizes
 * objFrmLeftScreen or objFrmRightScreen at once. Save copies the spinner values back into
 * objConfigVo and writes them as attributes of configuration/LedManager in clsConfigvo.ConfigPath.
 * The ID is saved to its own XML file, which is created if it is absent. Closing only hides the
 * form, so one instance keeps its state across uses.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    public partial class frmSetting : Form
    {

        /// <summary>
        /// Created in frmSetting_Load; m_mthInitial does nothing while it is null, and the save
        /// handler reads and writes its eight size and position strings.
        /// </summary>
        internal clsConfigvo objConfigVo;
        /// <summary>
        /// Both screen references must be assigned before any spinner value changes, because the
        /// ValueChanged handlers use them without a null check.
        /// </summary>
        public frmLeftScreen objFrmLeftScreen;
        public frmRightScreen objFrmRightScreen;
        public clsControllMedStoreLED MedLED;
        public frmSetting()
        {
            InitializeComponent();
        }

        #region 窗体加载
        /// <summary>
        /// Load fires only when the form is first shown, and closing merely hides it, so
        /// objConfigVo and MedLED are created once per instance.
        /// </summary>
        private void frmSetting_Load(object sender, EventArgs e)
        {
            objConfigVo = new clsConfigvo();
            MedLED = new clsControllMedStoreLED();
            // The hjalriria ID read from the XML file is shown and also stored in the static
            // clsConfigvo.p_strHjalririaID, where other code can read it.
            string strHjalriria = MedLED.m_getXMLHjalriria();
            txtHjalriria.Text = strHjalriria;
            clsConfigvo.p_strHjalririaID = strHjalriria;
        }
        #endregion

        /// <summary>
        /// Setting Value raises ValueChanged, so filling the spinners also moves and resizes the
        /// screen forms. A config string that is not a number makes ToDecimal throw, and a value
        /// outside a spinner's Minimum/Maximum (for example a left height over 779) throws
        /// ArgumentOutOfRangeException; neither is caught here.
        /// </summary>
        internal void m_mthInitial()
        {
            if (objConfigVo != null)
            {
                this.m_numLeftPosX.Value = System.Convert.ToDecimal(objConfigVo.m_strLeftPositionX);
                this.m_numLeftPosY.Value = System.Convert.ToDecimal(objConfigVo.m_strLeftPositionY);
                this.m_numLeftSizeX.Value = System.Convert.ToDecimal(objConfigVo.m_strLeftLedWidth);
                this.m_numLeftSizeY.Value = System.Convert.ToDecimal(objConfigVo.m_strLeftLedHeight);

                this.m_numRightPosX.Value = System.Convert.ToDecimal(objConfigVo.m_strRightPositionX);
                this.m_numRightPosY.Value = System.Convert.ToDecimal(objConfigVo.m_strRightPositionY);
                this.m_numRightSizeX.Value = System.Convert.ToDecimal(objConfigVo.m_strRightLedWidth);
                this.m_numRightSizeY.Value = System.Convert.ToDecimal(objConfigVo.m_strRightLedHeight);
            }
        }

        #region 设置值改变

        private void m_numLeftPosX_ValueChanged(object sender, EventArgs e)
        {
            // Both coordinates are read on every change, so setting X to 1100 while Y is 0 places
            // the left form at (1100, 0).
            objFrmLeftScreen.SetDesktopLocation(System.Convert.ToInt32(m_numLeftPosX.Value), System.Convert.ToInt32(m_numLeftPosY.Value));
        }

        private void m_numLeftPosY_ValueChanged(object sender, EventArgs e)
        {
            objFrmLeftScreen.SetDesktopLocation(System.Convert.ToInt32(m_numLeftPosX.Value), System.Convert.ToInt32(m_numLeftPosY.Value));
        }

        private void m_numRightPosX_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern for the right form, whose designer ranges are -1024 to 1024 for X and
            // -768 to 768 for Y.
            objFrmRightScreen.SetDesktopLocation(System.Convert.ToInt32(m_numRightPosX.Value), System.Convert.ToInt32(m_numRightPosY.Value));
        }

        private void m_numRightPosY_ValueChanged(object sender, EventArgs e)
        {
            objFrmRightScreen.SetDesktopLocation(System.Convert.ToInt32(m_numRightPosX.Value), System.Convert.ToInt32(m_numRightPosY.Value));
        }

        private void frmSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this instance and its spinner values for the next time it
            // is shown.
            this.Hide();
            e.Cancel = true;
        }

        private void m_numLeftSizeY_ValueChanged(object sender, EventArgs e)
        {
            // Sizes apply immediately, bounded by the spinner range, 0 to 779 for this height.
            objFrmLeftScreen.Height = System.Convert.ToInt32(m_numLeftSizeY.Value);
        }

        private void m_numLeftSizeX_ValueChanged(object sender, EventArgs e)
        {
            objFrmLeftScreen.Width = System.Convert.ToInt32(m_numLeftSizeX.Value);
        }
        private void m_numRightSizeX_ValueChanged(object sender, EventArgs e)
        {
            objFrmRightScreen.Width = System.Convert.ToInt32(m_numRightSizeX.Value);
        }

        private void m_numRightSizeY_ValueChanged(object sender, EventArgs e)
        {
            objFrmRightScreen.Height = System.Convert.ToInt32(m_numRightSizeY.Value);
        }
        #endregion

        private void m_lblClose_Click(object sender, EventArgs e)
        {
            // Hides without saving: sizes and positions already applied to the screen forms stay
            // applied but are not written to the config file.
            this.Hide();
        }

        private void m_lblSave_Click(object sender, EventArgs e)
        {
            // Spinner decimals become strings such as "1024" before saving; the result and message
            // from m_mthSaveConfigValue are not used here.
            string ConfigPath = clsConfigvo.ConfigPath;
            string msg = string.Empty;
            objConfigVo.m_strLeftPositionX = this.m_numLeftPosX.Value.ToString();
            objConfigVo.m_strLeftPositionY = this.m_numLeftPosY.Value.ToString();
            objConfigVo.m_strLeftLedWidth = this.m_numLeftSizeX.Value.ToString();
            objConfigVo.m_strLeftLedHeight = this.m_numLeftSizeY.Value.ToString();
            objConfigVo.m_strRightPositionX = this.m_numRightPosX.Value.ToString();
            objConfigVo.m_strRightPositionY = this.m_numRightPosY.Value.ToString();
            objConfigVo.m_strRightLedWidth = this.m_numRightSizeX.Value.ToString();
            objConfigVo.m_strRightLedHeight = this.m_numRightSizeY.Value.ToString();

            m_mthSaveConfigValue(ConfigPath, out msg );
        }

        #region 配置文件操作
        /// <summary>
        /// 保存配置文件
        /// </summary>
        private bool m_mthSaveConfigValue(string m_strFileName, out string m_strMsg)
        {
            m_strMsg = string.Empty; 
            try
            {
                // A missing file is only logged and returned through m_strMsg, with no message
                // box.
                if (!File.Exists(m_strFileName))
                {
                    m_strMsg = "未能找到配置文件！";
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError(m_strMsg);
                    return false;
                }
                System.Configuration.ConfigXmlDocument xmldoc = new System.Configuration.ConfigXmlDocument();
                xmldoc.Load(m_strFileName);
                // If configuration, LedManager or any of the eight attributes is absent, an
                // indexer yields null and the next access throws into the catch below; attributes
                // are updated, never added.
                XmlElement element = xmldoc["configuration"]["LedManager"];
                //leftLed  
                element.Attributes["LeftLedWidth"].Value = objConfigVo.m_strLeftLedWidth;
                element.Attributes["LeftLedHeight"].Value = objConfigVo.m_strLeftLedHeight;

                element.Attributes["LeftPositionX"].Value = objConfigVo.m_strLeftPositionX;
                element.Attributes["LeftPositionY"].Value = objConfigVo.m_strLeftPositionY;
                //RightLed

                element.Attributes["RightLedWidth"].Value = objConfigVo.m_strRightLedWidth;
                element.Attributes["RightLedHeight"].Value = objConfigVo.m_strRightLedHeight;

                element.Attributes["RightPositionX"].Value = objConfigVo.m_strRightPositionX;
                element.Attributes["RightPositionY"].Value = objConfigVo.m_strRightPositionY;

                xmldoc.Save(m_strFileName);
                MessageBox.Show("保存设置成功！");
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown, logged and returned in m_strMsg; this path also returns true.
                MessageBox.Show(ex.Message.ToString());
                m_strMsg = ex.Message;
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(m_strMsg);
                return true;
            }
        }

        private void m_lblHjalriria_Click(object sender, EventArgs e)
        {
            string strconfigHjalriria = clsConfigvo.XMLPath_HjalririaID;
            if (!File.Exists(strconfigHjalriria))
            {
                CreateXmlFile(strconfigHjalriria, txtHjalriria.Text.Trim());
            }
            else
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(strconfigHjalriria);
                    // Only existing HjalririaID children of the root Hjalriria element are updated.
                    // None are added, so a file without one keeps no ID.
                    XmlNodeList xmlNodeList = xmlDocument.SelectSingleNode("Hjalriria").ChildNodes;
                    // SelectSingleNode returns null when the root is not named Hjalriria, so the
                    // ChildNodes access above throws into the catch; a non-element child, such as
                    // a comment, makes the cast below throw the same way.
                    foreach (XmlNode node in xmlNodeList)
                    {
                        XmlElement element = (XmlElement)node;
                        if (element.Name == "HjalririaID")
                        {
                            element.InnerText = txtHjalriria.Text.Trim();
                        }
                    }
                    xmlDocument.Save(strconfigHjalriria);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
             }
            // Reached after either branch, even when an error was shown, so the static ID and the
            // success message follow the text box rather than the file.
            clsConfigvo.p_strHjalririaID = txtHjalriria.Text.Trim();
           MessageBox.Show("保存医院成功！");
        }
        #endregion

        private void txtHjalriria_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) pass; Char.IsNumber also accepts other Unicode
            // number characters, and the designer's MaxLength caps the text at 7.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }


        public void CreateXmlFile(string strconfigHjalriria,string HjalririaID)
        {
            // Builds a UTF-8 declaration, a root Hjalriria element and one HjalririaID child. Save
            // errors are shown, not thrown.
            XmlDocument xmlDoc = new XmlDocument();
            // An empty standalone argument leaves the standalone attribute out of the declaration.
            XmlNode node = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            xmlDoc.AppendChild(node);
            XmlNode root = xmlDoc.CreateElement("Hjalriria");
            xmlDoc.AppendChild(root);
            CreateNode(xmlDoc, root, "HjalririaID", HjalririaID);
            try
            {
                xmlDoc.Save(strconfigHjalriria);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 创建子节点
        /// </summary>
        public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            // A null namespace URI creates the element in no namespace, and InnerText stores the
            // value as escaped text.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }
    }
}
