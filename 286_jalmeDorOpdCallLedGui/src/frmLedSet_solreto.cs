/*
 * Lets the user edit three entries under the Main root of Led_3Y.xml in the 3y folder of
 * ConfigManager.ConfigPath: whether this machine's calls go to the big screen, the screen number,
 * and the order number. The Load handler copies existing entries into the checkbox and the two
 * numeric boxes. The OK handler writes the controls back, updating or appending each element,
 * saves the file and closes the form. Cancel closes the form without writing.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Opd.Call.Led.Gui
{
    public partial class frmLedSet_solreto : Form
    {
        public frmLedSet_solreto()
        {
            InitializeComponent();
        }
        #region Events
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            bool isRepeat = false;
            XmlDocument m_xmlDocument = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the file
            // references.
            m_xmlDocument.XmlResolver = null;
            try
            {
                // Reloads the file from disk rather than reusing the copy read at load, so the
                // other entries are written back as they are now.
                m_xmlDocument.Load(ConfigManager.ConfigPath + "\\3y\\Led_3Y.xml");
                XmlNode m_xmlNode_Main = m_xmlDocument.SelectSingleNode("Main");
                if (m_xmlNode_Main != null)
                {                    
                    // Element names are compared case-insensitively, so an existing element keeps
                    // its own spelling, and only the first match is updated.
                    foreach (XmlNode m_xmlNode_Children in m_xmlNode_Main.ChildNodes)
                    {
                        if (m_xmlNode_Children.Name.ToLower() == "IsUseBigScreen".ToLower())
                        {
                            m_xmlNode_Children.InnerXml = this.m_cbkIsShow.Checked ? "1" : "0";
                            isRepeat = true;
                            break;
                        }
                    }
                    // A missing entry is appended under Main with the canonical name.
                    if (!isRepeat)
                    {
                        XmlElement m_xmlElement_IsUseBigScreen =
                                   m_xmlDocument.CreateElement("IsUseBigScreen");
                        m_xmlElement_IsUseBigScreen.InnerXml = this.m_cbkIsShow.Checked ? "1" : "0";
                        m_xmlNode_Main.AppendChild(m_xmlElement_IsUseBigScreen);
                    }

                    isRepeat = false;
                    foreach (XmlNode m_xmlNode_Children in m_xmlNode_Main.ChildNodes)
                    {
                        if (m_xmlNode_Children.Name.ToLower() == "ScreenNum".ToLower())
                        {
                            // The NumericUpDown limits values to 1..10000, so the stored text is a
                            // number such as 3.
                            m_xmlNode_Children.InnerXml = this.m_nudScreenNum.Value.ToString();
                            isRepeat = true;
                            break;
                        }
                    }
                    if (!isRepeat)
                    {
                        XmlElement m_xmlElement_ScreenNum =
                                   m_xmlDocument.CreateElement("ScreenNum");
                        m_xmlElement_ScreenNum.InnerXml = this.m_nudScreenNum.Value.ToString();
                        m_xmlNode_Main.AppendChild(m_xmlElement_ScreenNum);
                    }

                    isRepeat = false;
                    foreach (XmlNode m_xmlNode_Children in m_xmlNode_Main.ChildNodes)
                    {
                        if (m_xmlNode_Children.Name.ToLower() == "ScreenOrder".ToLower())
                        {
                            m_xmlNode_Children.InnerXml = this.m_nudOrderNum.Value.ToString();
                            isRepeat = true;
                            break;
                        }
                    }
                    if (!isRepeat)
                    {
                        XmlElement m_xmlElement_ScreenOrder =
                                   m_xmlDocument.CreateElement("ScreenOrder");
                        m_xmlElement_ScreenOrder.InnerXml = this.m_nudOrderNum.Value.ToString();
                        m_xmlNode_Main.AppendChild(m_xmlElement_ScreenOrder);
                    }
                }
                // The file is saved even when Main is absent; in that case it is rewritten without
                // these entries and success is still reported.
                m_xmlDocument.Save(ConfigManager.ConfigPath + "\\3y\\Led_3Y.xml");
                MessageBox.Show("设置成功");
                // Disposing closes the form once the file is saved; after an exception the form
                // stays open and the error is shown.
                this.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }


        #endregion

        /// <summary>
        /// Fills the controls from the same file; absent entries leave the designer defaults of
        /// unchecked, 1 and 1.
        /// </summary>
        private void frmLedSet_solreto_Load(object sender, EventArgs e)
        {
            XmlDocument m_xmlDocument = new XmlDocument();
            m_xmlDocument.XmlResolver = null;
            try
            {
                m_xmlDocument.Load(ConfigManager.ConfigPath + "\\3y\\Led_3Y.xml");
                XmlNode m_xmlNode_Main = m_xmlDocument.SelectSingleNode("Main");

                if (m_xmlNode_Main != null)
                {
                    foreach (XmlNode m_xmlNode in m_xmlNode_Main.ChildNodes)
                    {
                        if (m_xmlNode.Name.ToLower() == "IsUseBigScreen".ToLower())
                        {
                            // Only the exact text 1 checks the box; 0, true or an empty element
                            // all leave it unchecked.
                            this.m_cbkIsShow.Checked = (m_xmlNode.InnerXml.ToString() == "1");
                            continue;
                        }
                        if (m_xmlNode.Name.ToLower() == "ScreenNum".ToLower())
                        {
                            // Convert.ToDecimal throws on non-numeric text, and the NumericUpDown
                            // Value setter throws ArgumentOutOfRangeException outside 1..10000.
                            // Either one ends the loop, so later entries are not loaded and the
                            // message is shown.
                            this.m_nudScreenNum.Value = Convert.ToDecimal(m_xmlNode.InnerXml.ToString());
                            continue;
                        }
                        if (m_xmlNode.Name.ToLower() == "ScreenOrder".ToLower())
                        {
                            this.m_nudOrderNum.Value = Convert.ToDecimal(m_xmlNode.InnerXml.ToString());
                            continue;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            
        }
    }
}
