/*
 * Settings form for the call screen. On load it fills a department picker from a department query,
 * and m_mthInitial copies the shared objConfigVo into the numeric controls. The ValueChanged
 * handlers push position, size and refresh interval straight onto the live frmScreen, so changes
 * show before saving. Save copies the controls back into objConfigVo and rewrites attributes of
 * the XML file at clsPublicCommon.ConfigPath. The caller must assign objConfigVo and objFrmScreen
 * before loading or initialising, because most handlers use them without a null check; closing
 * only hides the form, so the same instance can be shown again.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using jalmeDor;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public partial class frmSetting : Form
    {
        /// <summary>
        /// Screen that the position, size and refresh handlers move, resize and retune; it is
        /// dereferenced without a null check.
        /// </summary>
        public frmScreen objFrmScreen = null;
        public frmSetting()
        {
            InitializeComponent();
        }

        //加载时,显示科室列表
        private void frmSetting_Load(object sender, EventArgs e)
        {
            // The department query fills dtbResource through the out parameter, keyed by
            // objConfigVo.m_strHjalririaID, so objConfigVo must already be set when the form
            // loads.
            DataTable dtbResource = null;
            Opd.Base.Gui.clsOpdBase objOpdBase = new Opd.Base.Gui.clsOpdBase();
            objOpdBase.m_lngGetOpDept(objConfigVo.m_strHjalririaID, out dtbResource);

            // SelectedValue yields deptid_chr, which Save stores as the department ID, while the
            // displayed deptname_vchr becomes the saved department name.
            m_txtDeptName.ValueMember = "deptid_chr";
            m_txtDeptName.DisplayMember = "deptname_vchr";

            jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn objColumn = null;
            // The third argument is a width: ID, pinyin code and wubi code get 0, while code and
            // name get 80 and 140.
            objColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
            m_txtDeptName.Columns.Add(objColumn);

            objColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 80);
            m_txtDeptName.Columns.Add(objColumn);

            objColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 140);
            m_txtDeptName.Columns.Add(objColumn);

            objColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0);
            m_txtDeptName.Columns.Add(objColumn);

            objColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr", "五笔码", 0);
            m_txtDeptName.Columns.Add(objColumn);

            //绑定科室
            m_txtDeptName.DataSource = dtbResource;
            // The stored department ID is applied only after the data source is bound, so it is
            // set against the loaded rows.
            if (objConfigVo != null)
            {
                m_txtDeptName.SelectedValue = objConfigVo.m_strDeptID;
            }

        }
        /// <summary>
        /// 初始化值
        /// </summary>
        internal void m_mthInitial()
        {
            // Each assignment below raises ValueChanged when the value changes, so objFrmScreen
            // must be set first. Values outside a control's range throw
            // ArgumentOutOfRangeException: X -1024..1024, Y -768..768, width and height 0..3000,
            // refresh and scroll 1..1000, screen 1..10000, rows and columns 0..5. A non-numeric
            // string makes Convert.ToDecimal throw FormatException.
            if (objConfigVo != null)
            {

                //设置参数
                m_numLeftPosX.Value = Convert.ToDecimal(objConfigVo.m_strLeftPositionX);
                m_numLeftPosY.Value = Convert.ToDecimal(objConfigVo.m_strLeftPositionY);
                m_numLeftSizeX.Value = Convert.ToDecimal(objConfigVo.m_strLeftLedWidth);
                m_numLeftSizeY.Value = Convert.ToDecimal(objConfigVo.m_strLeftLedHeight);
                m_numRefreshTime.Value = Convert.ToDecimal(objConfigVo.m_intInterval);
                m_numScrollScreenTime.Value = Convert.ToDecimal(objConfigVo.m_intRollTimeInterval);
                m_numScreenNum.Value = Convert.ToDecimal(objConfigVo.m_strScreenNum);
                m_numColCount.Value = Convert.ToDecimal(objConfigVo.m_intColCount);
                m_numRowCount.Value = Convert.ToDecimal(objConfigVo.m_intRowCount);

            }
        }

        private void m_numLeftPosX_ValueChanged(object sender, EventArgs e)
        {
            // Both the X and Y handlers move the screen using both current values; for example, X
            // 100 and Y 50 places it at desktop point (100, 50).
            objFrmScreen.SetDesktopLocation(Convert.ToInt32(m_numLeftPosX.Value), Convert.ToInt32(m_numLeftPosY.Value));
        }

        private void m_numLeftPosY_ValueChanged(object sender, EventArgs e)
        {
            objFrmScreen.SetDesktopLocation(Convert.ToInt32(m_numLeftPosX.Value), Convert.ToInt32(m_numLeftPosY.Value));
        }
        //阻止窗口关闭
        private void frmSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form from being disposed, so a title-bar close
            // behaves like the Close button.
            this.Hide();
            e.Cancel = true;
        }

        private void m_numLeftSizeY_ValueChanged(object sender, EventArgs e)
        {
            // Height follows the control live; for example, 768 sets the screen to 768 pixels
            // tall.
            objFrmScreen.Height = Convert.ToInt32(m_numLeftSizeY.Value);
        }

        private void m_numLeftSizeX_ValueChanged(object sender, EventArgs e)
        {
            objFrmScreen.Width = Convert.ToInt32(m_numLeftSizeX.Value);
        }
        private void m_lblClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        /// <summary>
        /// 保存配置值
        /// </summary>
        /// <param name="m_strFileName"></param>
        /// <returns></returns>
        private bool m_mthSaveConfigValue(string m_strFileName, out string m_strMsg)
        {
            // The method returns false only when the file is missing, in which case it logs the
            // message. Otherwise it sets the listed attributes under configuration and saves over
            // the file; the exception path shows and logs the message and returns true.
            m_strMsg = string.Empty;
            try
            {
                if (!File.Exists(m_strFileName))
                {
                    m_strMsg = "未能找到配置文件！";
                    jalmeDor.Pub.Utility.clsLogText ojLogText = new jalmeDor.Pub.Utility.clsLogText();
                    ojLogText.LogError(m_strMsg);
                    return false;
                }
                //加载配置文档
                ConfigXmlDocument xmlDoc = new ConfigXmlDocument();
                xmlDoc.Load(m_strFileName);
                // Missing elements or attributes make these indexers return null, and the
                // resulting NullReferenceException lands in the catch. Only RowCount and ColCount
                // are created when absent.
                xmlDoc["configuration"]["LedManager"].Attributes["LeftLedWidth"].Value = objConfigVo.m_strLeftLedWidth;
                xmlDoc["configuration"]["LedManager"].Attributes["LeftLedHeight"].Value = objConfigVo.m_strLeftLedHeight;
                xmlDoc["configuration"]["LedManager"].Attributes["LeftPositionX"].Value = objConfigVo.m_strLeftPositionX;
                xmlDoc["configuration"]["LedManager"].Attributes["LeftPositionY"].Value = objConfigVo.m_strLeftPositionY;

                //刷新时间
                xmlDoc["configuration"]["RefreshTime"].Attributes["Interval"].Value = objConfigVo.m_intInterval.ToString();

                //滚屏时间
                xmlDoc["configuration"]["ScrollScreenTime"].Attributes["Interval"].Value = objConfigVo.m_intRollTimeInterval.ToString();

                //屏号
                xmlDoc["configuration"]["ScreenNum"].Attributes["Interval"].Value = objConfigVo.m_strScreenNum.ToString();

                //科室编码
                xmlDoc["configuration"]["DeptID"].Attributes["value"].Value = objConfigVo.m_strDeptID.ToString();

                //科室名
                xmlDoc["configuration"]["DeptName"].Attributes["value"].Value = objConfigVo.m_strDeptName.ToString();

                // 行
                if (xmlDoc["configuration"]["RowCount"] == null)
                {
                    //为configuration节点添加RowCount子节点
                    XmlNode uaNode = xmlDoc.CreateElement("RowCount");

                    //添加属性
                    XmlAttribute name = xmlDoc.CreateAttribute("value");
                    // The value attribute is appended empty so that the assignment after the if
                    // block can set it for both new and existing nodes.
                    uaNode.Attributes.Append(name);

                    //加入到根节点
                    xmlDoc["configuration"].AppendChild(uaNode);
                }

                xmlDoc["configuration"]["RowCount"].Attributes["value"].Value = objConfigVo.m_intRowCount.ToString();


                // 列
                if (xmlDoc["configuration"]["ColCount"] == null)
                {
                    //为configuration节点添加ColCount子节点
                    XmlNode uaNode = xmlDoc.CreateElement("ColCount");

                    //添加属性
                    XmlAttribute name = xmlDoc.CreateAttribute("value");
                    uaNode.Attributes.Append(name);

                    //加入到根节点
                    xmlDoc["configuration"].AppendChild(uaNode);
                }

                xmlDoc["configuration"]["ColCount"].Attributes["value"].Value = objConfigVo.m_intColCount.ToString();


                // Save writes back to the same path, replacing the file's previous content.
                xmlDoc.Save(m_strFileName);
                MessageBox.Show("保存设置成功！");

                return true;
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message.ToString());
                m_strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText ojLogText = new jalmeDor.Pub.Utility.clsLogText();
                ojLogText.LogError(m_strMsg);
                return true;
            }
        }


        private void m_btnSave_Click(object sender, EventArgs e)
        {
            //取得配置文件
            string _fileName = clsPublicCommon.ConfigPath;
            // The controls are copied into objConfigVo first, because m_mthSaveConfigValue writes
            // from objConfigVo, not from the controls.
            string m_strMsg = string.Empty;
            //更新配置值


            //LED大屏设置
            objConfigVo.m_strLeftPositionX = m_numLeftPosX.Value.ToString();
            objConfigVo.m_strLeftPositionY = m_numLeftPosY.Value.ToString();
            // Sizes and positions are stored as decimal strings; for example, a width of 1920
            // becomes "1920".
            objConfigVo.m_strLeftLedWidth = m_numLeftSizeX.Value.ToString();
            objConfigVo.m_strLeftLedHeight = m_numLeftSizeY.Value.ToString();

            //刷新时间
            objConfigVo.m_intInterval = Convert.ToInt32(m_numRefreshTime.Value);

            //滚屏时间
            objConfigVo.m_intRollTimeInterval = Convert.ToInt32(m_numScrollScreenTime.Value);

            //屏号
            objConfigVo.m_strScreenNum = m_numScreenNum.Value.ToString();

            //科室编码
            objConfigVo.m_strDeptID = m_txtDeptName.SelectedValue;

            //科室名
            objConfigVo.m_strDeptName = m_txtDeptName.Text;

            //列
            objConfigVo.m_intColCount = Convert.ToInt32(m_numColCount.Value);

            //行
            objConfigVo.m_intRowCount = Convert.ToInt32(m_numRowCount.Value);

            // A missing file is only logged; other outcomes are shown in a message box from inside
            // the call.
            this.m_mthSaveConfigValue(_fileName, out m_strMsg);


        }
        /// <summary>
        /// 退出并隐藏界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnExit_Click(object sender, EventArgs e)
        {
            // The form hides without saving, but the position, size and refresh changes already
            // applied to the screen stay in effect.
            this.Hide();
        }
        /// <summary>
        /// 刷新时间值修改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_numRefreshTime_ValueChanged(object sender, EventArgs e)
        {
            // Seconds are converted to timer milliseconds: for example, 10 becomes 10000, and the
            // 1..1000 range gives 1000..1,000,000 ms.
            objFrmScreen.RefreshTimer.Interval = 1000 * Convert.ToInt32(m_numRefreshTime.Value);
        }
        /// <summary>
        /// 滚屏时间修改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_numScrollScreenTime_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ToHtmlColor
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public string ToHtmlColor(Color color)
        {

            // A colour that is not a named colour comes out as #RRGGBB; for example, FromArgb(255,
            // 0, 0) gives "#FF0000".
            return ColorTranslator.ToHtml(color);
        }

        private void txt_FontColor_BackColorChanged(object sender, EventArgs e)
        {
            Control oControl = sender as Control;
            if (oControl != null)
            {
                // The sender's text shows its own back colour in HTML form.
                oControl.Text = ToHtmlColor(oControl.BackColor);
            }
        }
        private void txt_FontColor_Click(object sender, EventArgs e)
        {
            Control oControl = sender as Control;
            if (oControl != null)
            {
                // The dialog opens on the control's current colour. Accepting it sets BackColor,
                // which raises BackColorChanged and runs that event's handlers.
                this.colorDialog1.Color = oControl.BackColor;
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    oControl.BackColor = this.colorDialog1.Color;
                }
                // Tab is sent whether or not the dialog was accepted, moving focus off the
                // control.
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }
    }
}
