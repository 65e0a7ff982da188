using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Base.Gui
{
    /// <summary>
    /// 超声设置: the workstation's local ultrasound setting, the capture card type that the ultrasound screens read
    /// from XmlConfig\SpecialSetting.xml (BUltraSoundCaptureCardType/setting@type: 0 湖南金沙, 1 长沙AV800, 2 海南维能,
    /// 3 L30/OK, other 无卡; 346 clsCaptorFactory, 349 clsCtlBultrasoundWorkStation_SZ). OK writes the choice back.
    /// </summary>
    public class frmReSet : Form
    {
        private static readonly string[] s_arrCardType = { "湖南金沙", "长沙AV800", "海南维能", "L30(OK图像卡)", "无卡" };
        private readonly ComboBox m_cboCardType = new ComboBox();
        private readonly Button m_btnOK = new Button();
        private readonly Button m_btnCancel = new Button();

        public frmReSet()
        {
            Text = "超声设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 90);
            Label lbl = new Label { Text = "采集卡类型:", Location = new System.Drawing.Point(12, 16), AutoSize = true };
            m_cboCardType.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboCardType.Items.AddRange(s_arrCardType);
            m_cboCardType.SetBounds(100, 12, 200, 24);
            m_btnOK.Text = "确定";
            m_btnOK.SetBounds(140, 52, 75, 28);
            m_btnCancel.Text = "取消";
            m_btnCancel.SetBounds(225, 52, 75, 28);
            m_btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_cboCardType, m_btnOK, m_btnCancel });
            AcceptButton = m_btnOK;
            CancelButton = m_btnCancel;
            Load += delegate { m_cboCardType.SelectedIndex = m_intReadCardType(); };
            m_btnOK.Click += delegate { m_mthSave(); };
        }

        private static string XMLFile
        {
            get { return Path.Combine(Path.Combine(Application.StartupPath, "XmlConfig"), "SpecialSetting.xml"); }
        }

        private int m_intReadCardType()
        {
            try
            {
                if (File.Exists(XMLFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(XMLFile);
                    XmlNode node = doc.DocumentElement.SelectSingleNode("BUltraSoundCaptureCardType/setting");
                    int intType;
                    if (node != null && node.Attributes["type"] != null && int.TryParse(node.Attributes["type"].Value.Trim(), out intType)
                        && intType >= 0 && intType < s_arrCardType.Length)
                    {
                        return intType;
                    }
                }
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx.ToString());
            }
            return s_arrCardType.Length - 1;
        }

        private void m_mthSave()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                if (File.Exists(XMLFile)) doc.Load(XMLFile);
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(XMLFile));
                    doc.AppendChild(doc.CreateElement("Main"));
                }
                XmlNode nodeType = doc.DocumentElement.SelectSingleNode("BUltraSoundCaptureCardType");
                if (nodeType == null) nodeType = doc.DocumentElement.AppendChild(doc.CreateElement("BUltraSoundCaptureCardType"));
                XmlNode nodeSetting = nodeType.SelectSingleNode("setting");
                if (nodeSetting == null) nodeSetting = nodeType.AppendChild(doc.CreateElement("setting"));
                XmlAttribute attr = nodeSetting.Attributes["type"] ?? nodeSetting.Attributes.Append(doc.CreateAttribute("type"));
                attr.Value = Math.Max(0, m_cboCardType.SelectedIndex).ToString();
                doc.Save(XMLFile);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx.ToString());
                MessageBox.Show(this, "保存设置失败: " + objEx.Message, "超声设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
