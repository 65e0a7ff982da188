/*
 * Handles user actions on the left-hand PACS report form: re-registration through a registration
 * form loaded at run time from a DLL, totalling of the score boxes, report templates, report
 * cancellation, and small keyboard and mouse helpers. Most handlers read or write the form's own
 * controls and pass the real work to the controller in objController, cast to
 * clsCtl_PacsWSLeftScreen. The template handlers share m_objTemplate, frmTemplate and
 * isTemplateChanged. Creating or editing a template sets the flag, and the next m_cmdPromptDesc
 * click rebuilds the template client before using it. Several methods refresh the patient grid by
 * calling m_btnSelect_Click directly, then find rows by the ORDER_ID_CHR column.
 */
#region +命名空间导入(NameSpaces Of Import)
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.Control.Gui;
#endregion
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// PacsWS出片平台左边工作界面            
    /// </summary>
    public partial class frmPacsWSLeftScreen : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Opens the registration form for a user with the permission checked below. After a
        /// successful registration, it either refreshes the grid or loads today's records and opens
        /// the first row for reporting.
        /// </summary>
        private void m_btnReRegister_Click(object sender, EventArgs e)
        {
          string  strHjalririaID= jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            clsPublic objPublic = new clsPublic();
            if (!objPublic.m_blnCheckPermission(this.LoginInfo.m_strEmpID, "补登记"))
            {
                MessageBox.Show("补登记功能需要有权限的人员才可以使用");
                return;
            }
            // The form is built with the controller's hjalriria ID. The global hjalriria ID from the
            // first line is used only for the setting lookup.
            string strControllerHjalririaID = ((clsCtl_PacsWSLeftScreen)this.objController).m_strHjalririaID;
           // The registration UI is a separate assembly in the application's start folder. If the
           // file is missing, the click silently does nothing.
           string strRegisterUIPath = Application.StartupPath + "\\Pacs.Opr.Register.Gui.dll";
            //如果文件不存在则返回
            if (!File.Exists(strRegisterUIPath))
            {
                return;
            }
            Assembly ab = null;
            ab = Assembly.LoadFile(strRegisterUIPath);
            try
            {
                // The form is created by reflection and held as dynamic, so its members are
                // resolved only at run time. Assembly.CreateInstance returns null when the type is
                // not found, so a missing type or member throws on the next line. That exception
                // is logged by the catch below.
                dynamic o = ab.CreateInstance("jalmeDor.Pacs.Opr.Register.Gui.frmEnregister", true,
                                            BindingFlags.CreateInstance, null,
                                            new object[] { 0, "", "", strControllerHjalririaID, true, this, "" },
                                            null, null);
                o.m_blnCanEditPart = true;
                // Showing the form once runs its first-show processing before the properties below
                // are set.
                o.Visible = true;
                // The true-then-false round trip raises CheckedChanged at least once, whatever the
                // starting state, and leaves the box unchecked.
                o.m_chkIsWorklist.Checked = true;
                o.m_chkIsWorklist.Checked = false;
                //补登记的时候是否自动生成图像号
                string m_strImageNoAuto= jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("7007", strHjalririaID);
                
                if(m_strImageNoAuto=="1")
                {
                    o.m_blnSetSelectWorkList = true;
                }
                // ShowDialog refuses a form that is already visible, so it must be hidden again
                // first.
                o.Visible = false;
                if (o.ShowDialog() == DialogResult.OK)
                {
                    // OK clears every filter, sets the date range to today, re-queries, and then
                    // simulates a click and double-click on the first row. If the refreshed grid
                    // is empty, the indexer at [1, 0] throws and the catch logs it.
                    if (MessageBox.Show("是否不送片填写报告单", "jalmeDor", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        this.m_txtPatientID.Text = "";//病人编号
                        this.m_txtPatientName.Text = ""; //病人名称
                        this.m_cboSex.Text = ""; //性别
                        this.m_txtInpatientID.Text = "";//住院号
                        this.m_cboReportState.Text = "";//报告状态
                        this.m_txtImageNo.Text = "";//图像号
                        this.m_cboCheckPart.Text = "";//检查部位
                        this.m_cboCheckPart.Tag = "";
                        this.m_cboImageType.Text = "";//成像技术
                        this.m_ctbDept.Text = "";//科室

                        this.m_txtDiseaseType.Text = "";//疾病分类

                        this.m_ctlSendDoctor.Text = "";//开单医生

                        this.m_ctlReportDoctor.Text = "";//登记人

                        this.m_chkCheckDate.Checked = true;
                        this.m_dtpFrom.Value = System.DateTime.Now;
                        this.m_dtpTo.Value = System.DateTime.Now;
                        m_btnSelect_Click(null, null);
                        this.m_dgvPatientInfo.CurrentCell = this.m_dgvPatientInfo[1, 0];
                        this.m_dgvPatientInfo_CellClick(null, null);
                        this.m_dgvPatientInfo_CellDoubleClick(null, null);
                    }
                    else
                    {
                        // On Cancel, the grid is only refreshed with the current filters.
                        this.m_btnSelect_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(ex, true);
            }
        }
        /// <summary>
        /// 时间选择复选框，用于启用/禁用开始时间与结束时间的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkCheckDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are usable only while the box is ticked; the grey background marks
            // them as inactive.
            if (this.m_chkCheckDate.Checked)
            {
                this.m_dtpFrom.Enabled = true;
                this.m_dtpFrom.CalendarMonthBackground = SystemColors.Window;
                this.m_dtpTo.Enabled = true;
                this.m_dtpTo.CalendarMonthBackground = SystemColors.Window;
            }
            else
            {
                this.m_dtpFrom.Enabled = false;
                this.m_dtpFrom.CalendarMonthBackground = SystemColors.Control;
                this.m_dtpTo.Enabled = false;
                this.m_dtpTo.CalendarMonthBackground = SystemColors.Control;
            }
        }
        /// <summary>
        /// 鼠标移入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnMouseEnter(object sender, EventArgs e)
        {
            // Only enabled buttons react. Buttons whose text contains the audit or un-audit words
            // also get an orange tooltip before the controller is told the mouse entered (true).
            if (sender as Button != null && ((Button)sender).Enabled)
            {
                Button btn = (Button)sender;
                if (btn.Text.Contains("审核"))
                {
                    ToolTip toolTip1 = new ToolTip();
                    toolTip1.ForeColor = Color.FromArgb(229, 148, 0);
                    toolTip1.SetToolTip(btn, "审核成功后自动上传互认平台");
                }
                else if (btn.Text.Contains("退审"))
                {
                    ToolTip toolTip1 = new ToolTip();
                    toolTip1.ForeColor = Color.FromArgb(229, 148, 0);
                    toolTip1.SetToolTip(btn, "退审后撤销上传互认平台");
                }

                ((clsCtl_PacsWSLeftScreen)this.objController).m_objBtnControlInvoke((Button)sender, true);
            }
        }

        /// <summary>
        /// 鼠标移开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnMouseLeave(object sender, EventArgs e)
        {
            // Mirror of m_btnMouseEnter: the controller is told the mouse left (false), and no
            // tooltip work is done.
            if (sender as Button != null && ((Button)sender).Enabled)
            {
                ((clsCtl_PacsWSLeftScreen)this.objController).m_objBtnControlInvoke((Button)sender, false);
            }
        }

        /// <summary>
        /// KeyCode ignores modifiers, so Enter is suppressed even with Shift or Ctrl held. That
        /// keeps the box free of line breaks.
        /// </summary>
        private void txtBoneAgeRpt_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender as TextBox != null && ((TextBox)sender).Enabled)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;//阻止回车键产生换行符
                }
            }
        }

        /// <summary>
        /// KeyData includes modifiers, so only a bare Enter is turned into a Tab that moves focus
        /// to the next control.
        /// </summary>
        private void txtSendKeyTab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Lets through digits and backspace (char 8). char.IsNumber also accepts non-ASCII numeric
        /// characters, such as full-width digits.
        /// </summary>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// DoWork runs on a BackgroundWorker thread-pool thread, so the controller's clear work
        /// runs off the UI thread.
        /// </summary>
        private void m_bgwClearDisc_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthClearDisc();
        }

        /// <summary>
        /// 报告窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPacsWSLeftNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void cboImageType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).mthOnImageTypeSelectChange();
        }

        /// <summary>
        /// Copies the selection only when a ctlRichTextBox has focus; with any other control
        /// focused, nothing happens.
        /// </summary>
        private void mun_Reference_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
            {
                ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).Copy();
            }
        }

        /// <summary>
        /// 强制radio的CheckChange事件
        /// </summary>
        /// <param name="p_rdb"></param>
        private void RadioBoxCheckChange(RadioButton p_rdb)
        {
            // An unchecked button is left alone. A checked one is unchecked and rechecked so its
            // CheckedChanged handlers run again.
            if (p_rdb.Checked)
            {
                p_rdb.Checked = false;
                p_rdb.Checked = true;
            }
        }
        /// <summary>
        /// 从byte[]中保存生成图片文件
        /// </summary>
        /// <param name="p_bytImage">图片数据</param>
        /// <param name="p_strFileName">转换后保存的文件名</param>
        /// <param name="p_imgFormat">指定转换的图片格式</param>
        /// <returns>返回转换之后的Image对象</returns>
        public static Image m_mthConvertByte2Image(byte[] p_bytImage, string p_strFileName, System.Drawing.Imaging.ImageFormat p_imgFormat)
        {
            // Returns null when no bytes are given. With an empty file name, nothing is saved and
            // the image is only returned.
            Image img = null;
            if (p_bytImage != null)
            {
                MemoryStream ms = new MemoryStream(p_bytImage);
                // The MemoryStream is not disposed here; GDI+ needs a bitmap's source stream to
                // stay open for the bitmap's lifetime.
                img = new Bitmap(ms);//创建一个Bitmap对象
            }
            if (p_strFileName != "")
                img.Save(p_strFileName, p_imgFormat); 

            return img;
        }

        private void tbScore1_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the first score box recomputes the total of all fourteen boxes.
            m_mthAddScore();
        }

        /// <summary>
        /// Adds tbScore1 to tbScore14 into lblScore. Blank boxes count as nothing, and a box that
        /// fails to parse shows a warning and is cleared. For example, "3", "" and " 5" give 8,
        /// because int.Parse accepts surrounding spaces.
        /// </summary>
        public void m_mthAddScore()
        {
            int ret = 0;
            try
            {
                if (this.tbScore1.Text.Trim() != "")
                {
                    // int.Parse also throws OverflowException for values beyond the int range, so
                    // such input is cleared like any non-numeric text.
                    ret = ret + int.Parse(this.tbScore1.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示",                       
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore1.Text = "";
            }
            try
            {
                if (this.tbScore2.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore2.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore2.Text = "";
            }
            try
            {
                if (this.tbScore3.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore3.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore3.Text = "";
            }
            try
            {
                if (this.tbScore4.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore4.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore4.Text = "";
            }
            try
            {
                if (this.tbScore5.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore5.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore5.Text = "";
            }
            try
            {
                if (this.tbScore6.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore6.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore6.Text = "";
            }
            try
            {
                if (this.tbScore7.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore7.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore7.Text = "";
            }
            try
            {
                if (this.tbScore8.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore8.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore8.Text = "";
            }
            try
            {
                if (this.tbScore9.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore9.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore9.Text = "";
            }
            try
            {
                if (this.tbScore10.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore10.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore10.Text = "";
            }
            try
            {
                if (this.tbScore11.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore11.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore11.Text = "";
            }
            try
            {
                if (this.tbScore12.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore12.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore12.Text = "";
            }
            try
            {
                if (this.tbScore13.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore13.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore13.Text = "";
            }
            try
            {
                if (this.tbScore14.Text.Trim() != "")
                {
                    ret = ret + int.Parse(this.tbScore14.Text);
                }
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore14.Text = "";
            }
            try
            {
                // A total of exactly zero, for example "5" and "-5" or all boxes "0", shows an
                // empty label rather than "0".
                if (ret != 0)
                    this.lblScore.Text = ret.ToString();
                else
                    this.lblScore.Text = "";
            }
            catch 
            {
                MessageBox.Show("只能输入数字！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.lblScore.Text = "";
            }
        }

        /// <summary>
        /// Same Enter-to-Tab behaviour as txtSendKeyTab_KeyDown, for the level box.
        /// </summary>
        private void tbLevel1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Opens the template picker for the examination description. The cached picker form is
        /// reused unless a template was created or edited since the last use.
        /// </summary>
        private void m_cmdPromptDesc_Click(object sender, EventArgs e)
        {
            //如果模板有修改，重新加载模板管理器
            if (isTemplateChanged)
            {
                // Dropping both cached objects makes the branch below build a fresh picker through
                // m_mthUseTemplate.
                frmTemplate = null;
                m_objTemplate = null;
                string login_id = "0000001";
                string dept_id = "0000001";
                // Without login info, the client is built with the fixed "0000001" employee and
                // department IDs.
                if (this.LoginInfo != null)
                {
                    login_id = this.LoginInfo.m_strEmpID;
                    dept_id = this.LoginInfo.m_strDepartmentID;
                }
                m_objTemplate = new jalmeDor.Pub.Template.Gui.clsTemplateClient(this, login_id, dept_id);
            }
            //切换检查描述
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthReportSwitchFocusOnImagesRpt(true);
            // Focus and caret go to the end of the description, so a chosen template is added
            // after the existing text.
            this.m_txtExamineDesc.Focus();
            this.m_txtExamineDesc.SelectionStart = this.m_txtExamineDesc.TextLength; //光标定位到文本最后   
            if (frmTemplate == null)
            {
                if (m_objTemplate == null)
                {
                    m_objTemplate = new jalmeDor.Pub.Template.Gui.clsTemplateClient(this, this.LoginInfo.m_strEmpID, this.LoginInfo.m_strDepartmentID);
                }
                m_objTemplate.m_mthUseTemplate(true);
                frmTemplate = m_objTemplate.frmTemplate;
            }
            else
            {
                // A cached picker is reused by wrapping it in a new frmUseTemplate owned by this
                // form.
                jalmeDor.Pub.Template.Gui.frmUseTemplate frm = new jalmeDor.Pub.Template.Gui.frmUseTemplate(this.frmTemplate);
                frm.Show(this);
            }
            // Cleared after each use, so later clicks reuse the cached picker until another create
            // or edit.
            isTemplateChanged = false;
        }

        /// <summary>
        /// Lazily creates the shared template client. Setting isTemplateChanged makes the next
        /// m_cmdPromptDesc click reload templates.
        /// </summary>
        private void cmdCreateTemplate_Click(object sender, EventArgs e)
        {
            if (m_objTemplate == null)
            {
                m_objTemplate = new jalmeDor.Pub.Template.Gui.clsTemplateClient(this, this.LoginInfo.m_strEmpID, this.LoginInfo.m_strDepartmentID);
            }
            m_objTemplate.m_mthCreateTemplate();
            isTemplateChanged = true;
        }

        /// <summary>
        /// Same lazy client creation and reload flag as cmdCreateTemplate_Click, for managing
        /// existing templates.
        /// </summary>
        private void cmdEditTemplate_Click(object sender, EventArgs e)
        {
            if (m_objTemplate == null)
            {
                m_objTemplate = new jalmeDor.Pub.Template.Gui.clsTemplateClient(this, this.LoginInfo.m_strEmpID, this.LoginInfo.m_strDepartmentID);
            }
            m_objTemplate.m_mthManageTemplate();
            isTemplateChanged = true;
        }

        /// <summary>
        /// 保存修改内容
        /// </summary>
        private void m_mthCancelToSave()
        {
            string l_strOrderID = "";
            string l_strReportID = "";
            string l_strTempOrderID = "";
            string l_strTempReportID = "";

            if (this.m_btnRptCancel.Tag != null)
            {
                string[] l_strTemp = (string[])this.m_btnRptCancel.Tag;
                l_strOrderID = l_strTemp[0].Trim();
                l_strReportID = l_strTemp[1].Trim();
                this.m_btnExamineMenu.Enabled = true;
                if (MessageBox.Show("是否重新写报告？", "jalmeDor", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Declining a rewrite marks the matching grid row. It shows the save status if
                    // the cancel button is already disabled, otherwise the void status, and then
                    // disables cancel.
                    for (int i = 0, j = this.m_dgvPatientInfo.RowCount; i < j; i++)
                    {
                        if (l_strOrderID == this.m_dgvPatientInfo["ORDER_ID_CHR", i].Value.ToString().Trim())
                        {
                            if (!this.m_btnRptCancel.Enabled)
                            {
                                this.m_dgvPatientInfo["Status_Msg", i].Value = "保存";
                            }
                            else
                            {
                                this.m_dgvPatientInfo["Status_Msg", i].Value = "作废";
                            }
                            break;
                        }
                    }
                    this.m_btnRptCancel.Enabled = false;
                    this.m_btnRptCancel.Enabled = false;
                }
                else
                {
                    // Accepting asks the controller to reuse the report. On success (result > 0),
                    // the new order ID comes back through l_strTempOrderID.
                    long lngRes = ((clsCtl_PacsWSLeftScreen)this.objController).m_lngReuseImageReport(out l_strTempOrderID, l_strOrderID,
                        l_strReportID, out l_strTempReportID);
                    if (lngRes > 0)
                    {
                        // Status 1 and these button states put the form back into editable mode:
                        // save and audit on; cancel, print and preview off.
                        this.CurrentVO.m_strStatus = 1;
                        this.m_btnRptSave.Enabled = true;
                        this.m_btnRptAudit.Enabled = true;
                        this.m_btnRptCancel.Enabled = false;
                        this.m_btnRptPrint.Enabled = false;
                        this.m_btnRptPreview.Enabled = false;
                        // The grid is re-queried before the search, so the row for the new order
                        // exists. If no row matches, the current cell is left unchanged.
                        this.m_btnSelect_Click(null, null);

                        for (int i = 0, j = this.m_dgvPatientInfo.RowCount; i < j; i++)
                        {
                            if (l_strTempOrderID == this.m_dgvPatientInfo["ORDER_ID_CHR", i].Value.ToString().Trim())
                            {
                                this.m_dgvPatientInfo.CurrentCell = this.m_dgvPatientInfo[0, i];
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 将图像ID转换为相应的字符串形式
        /// </summary>
        /// <param name="p_lngImageID">源图像ID</param>
        /// <returns></returns>
        public unsafe string m_mthGetImageIDNew(Int64 p_lngImageID)
        {
            // The value is treated as a native memory address, not as a number. The caller must
            // pass the address of a zero-terminated byte buffer. Each byte becomes one char, so
            // only single-byte text comes back intact.
            byte* bytePoint = (byte*)p_lngImageID;

            string result = "";
            while (*bytePoint != 0)
            {
                result += (char)*bytePoint++;
            }
            return result;
        }

        private void tbtDiagnoseNo_Leave(object sender, EventArgs e)
        {
            m_mthGetDiagnoseNo();
        }
        /// <summary>
        ///  获取卡片号
        /// </summary>
        /// <returns></returns>
        private void m_mthGetDiagnoseNo()
        {
            // An empty patient ID is left as typed.
            if (!string.IsNullOrEmpty(this.m_txtPatientID.Text))
            {
                string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // The ID is converted to a card number unless system setting "1711" is "1" and
                // chkPatientCard is unticked. When the setting is anything else, conversion always
                // happens; when it is "1", conversion happens only if the box is ticked.
                if (!(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711", strHjalririaID) == "1"
                    && (this.chkPatientCard.Checked == false)))
                {
                    this.m_txtPatientID.Text = jalmeDor.Base.Global.Info.clsPatientCardTool.m_strGetPatientCard(this.m_txtPatientID.Text.Trim());
                }
            }

        }

        private void ctlRichTextBox4_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the active rich text box's selection with double strike-through instead of
        /// removing it. Any exception is discarded, so a failure leaves the text unchanged without
        /// a message.
        /// </summary>
        private void mnuExamineDescDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
                {
                    ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).m_mthSelectionDoubleStrikeThough(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same copy as mun_Reference_Click, but any exception from the copy is discarded.
        /// </summary>
        private void mnuExamineDescCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
                    ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).Copy();
            }
            catch
            {
            }
        }

    }
}
