/*
 * Handles patient lookup and report entry on the ultrasound workstation form. Pressing Enter in
 * the card, ID-card, name, inpatient-number or phone box opens the patient popup clsUclPatientInfo
 * just under that box. A chosen row is copied into the form through obj_e_evtDoSomething, and the
 * requesting doctor and department are filled from LoginInfo. While the controller's
 * m_StrAddOrEdit is "Edit", those boxes only move focus on. ID-card input is filtered key by key,
 * checked on leave and turned into birth date, age and sex. The rest starts new reports and
 * patient cards, shows tips, pages images and stores captured images through clsImageFileManager,
 * with most data work handed to clsCtlBultrasoundWorkStation_SZ.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Base.Utility.Gui;
using UtilityLibrary;
using System.IO;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Reflection;
using Emr.EditorModule;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Pub.CustomForm.Gui;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声报告
    /// </summary>
    public partial class frmBultrasoundWorkStation_SZ : frmMDI_Child_Base
    {
        #region 私有方法
        /// <summary>
        /// In interface mode (m_blnIsInterface) a tab change is cancelled whenever m_tbpList is the
        /// SelectedTab as the change begins; otherwise tabs switch freely.
        /// </summary>
        private void m_ctcMain_Selecting(System.Object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if (m_blnIsInterface)
            {
                if (m_ctcMain.SelectedTab == m_tbpList)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// The path dialog is opened only when the selected model text is exactly "USB Convex
        /// Probe"; for any other model the click does nothing.
        /// </summary>
        private void m_linkSetPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe")
            {
                m_objUSBConvexProbeView.m_mthShowPath();
            }
        }
        private void clsUclCheckPart_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shared by the Enter, double-click and button handlers of the check-part popup, so all
        /// three commit a choice the same way.
        /// </summary>
        private void m_mthSetCheckPartData()
        {
            string strTxt = clsUclCheckPart.CurrentValue;//获取选择值
            // An empty CurrentValue keeps the existing m_txtCheckPart text, but every later step
            // still runs: the controller gets the popup's part IDs, the popup closes and
            // m_strDefault is replaced.
            if (!string.IsNullOrEmpty(strTxt))
            {
                m_txtCheckPart.Text = strTxt;
            }
            //设置超声表现是否显示
            //控制器调用
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthShowBI_RADS(clsUclCheckPart.m_lstPartID);
            clsUclCheckPart.Visible = false;
            m_txtMedicalRecord.Focus();
            // m_strDefault is updated before the controller's reset of the default parts, which is
            // the next call.
            m_strDefault = clsUclCheckPart.DefaultValue;
            //重置应见未见部位
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthResetDefaultPart();
        }
        private void clsUclCheckPart_UserControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Enter converts to 13, the carriage-return character that KeyPress reports for
            // the Enter key.
            if (e.KeyChar == (char)Convert.ToInt16(Keys.Enter))
            {
                m_mthSetCheckPartData();
            }
        }
        private void clsUclCheckPart_UserControlDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            m_mthSetCheckPartData();
        }
        private void clsUclCheckPart_UserControlButtomClick(object sender, EventArgs e)
        {
            m_mthSetCheckPartData();
        }
        private void clsUclPatientInfo_Leave(object sender, EventArgs e)
        {
            // Leaving the popup only hides it; nothing from it is copied into the form.
            clsUclPatientInfo.Visible = false;
        }
        private void clsUclPatientInfo_UserControlDataGridViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A null PatientInfo (no usable row) leaves the popup open and the form unchanged.
            clsPatientInfo_Value objValue = clsUclPatientInfo.PatientInfo;
            if (objValue != null)
            {
                this.obj_e_evtDoSomething(objValue);
                clsUclPatientInfo.Visible = false;
                // After a patient is taken, the requesting doctor and department are always the
                // logged-in user's, whatever the patient record held.
                m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
                m_txtDept.Text = LoginInfo.m_strdepartmentName;
            }
        }
        /// <summary>
        /// Enter runs a patient search on the card number. The ID-card, name, inpatient-number and
        /// phone handlers below follow the same steps, each with its own search method. A blank box
        /// does nothing.
        /// </summary>
        private void m_txtCardID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // In edit mode the Enter key is turned into a Tab, so focus moves to the next
                // field and no search runs.
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_StrAddOrEdit == "Edit")
                {
                    SendKeys.Send("{tab}");
                    return;
                }
                if (!string.IsNullOrEmpty(m_txtCardID.Text.Trim()))
                {
                    // The typed text is first rewritten by clsPatientCardTool.m_strGetPatientCard,
                    // and the search then uses the rewritten text shown in the box.
                    m_txtCardID.Text = clsPatientCardTool.m_strGetPatientCard(m_txtCardID.Text.Trim());
                    // The popup is placed at the box's left edge, just below it: X stays and Y is
                    // the box top plus its height. For example, a box at (120, 40) that is 21 high
                    // puts the popup at (120, 61).
                    clsPatientInfo_Value objValue = clsUclPatientInfo.m_mthSetPatientCardID(m_txtCardID.Location.X, m_txtCardID.Location.Y + m_txtCardID.Height, m_txtCardID.Text.Trim());
                    // A returned value together with at least one row is taken as the chosen
                    // patient and copied into the form at once.
                    if (objValue != null)
                    {
                        if (clsUclPatientInfo.RowsCount > 0)
                        {
                            this.obj_e_evtDoSomething(objValue);
                            //赋值 申请医生 申请科室
                            clsUclPatientInfo.Visible = false;
                            m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
                            m_txtDept.Text = LoginInfo.m_strdepartmentName;
                        }
                    }
                    else
                    {
                        // No value and no rows means nothing matched: a message box says so and
                        // the handler stops.
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.RowsCount <= 0)
                        {
                            MessageBox.Show("查无病人数据");
                            return;
                        }
                        // No value but rows present: the grid gets keyboard focus with its first
                        // row selected, and the user picks a row, which the double-click handler
                        // above copies in.
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.m_dgvData.Rows.Count > 0)
                        {
                            clsUclPatientInfo.m_dgvData.Focus();//设置键盘焦点
                            clsUclPatientInfo.m_dgvData.Rows[0].Selected = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same search flow as the card box, through m_mthSetIDCard.
        /// </summary>
        private void m_txtIDCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_StrAddOrEdit == "Edit")
                {
                    SendKeys.Send("{tab}");//Edit
                    return;
                }
                if (!string.IsNullOrEmpty(m_txtIDCard.Text.Trim()))
                {
                    string strBirth = "";
                    // Fills birth date, age and sex from the number before the search runs.
                    m_blnIDCardToAge(out strBirth);//身份证计算年龄
                    clsPatientInfo_Value objValue = clsUclPatientInfo.m_mthSetIDCard(m_txtIDCard.Location.X, m_txtIDCard.Location.Y + m_txtIDCard.Height, m_txtIDCard.Text.Trim());
                    if (objValue != null)
                    {
                        if (clsUclPatientInfo.RowsCount > 0)
                        {
                            this.obj_e_evtDoSomething(objValue);
                            //赋值 申请医生 申请科室
                            clsUclPatientInfo.Visible = false;
                            m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
                            m_txtDept.Text = LoginInfo.m_strdepartmentName;
                        }
                    }
                    else
                    {
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.RowsCount <= 0)
                        {
                            MessageBox.Show("查无病人数据");
                            return;
                        }
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.m_dgvData.Rows.Count > 0)
                        {
                            clsUclPatientInfo.m_dgvData.Focus();//设置键盘焦点
                            clsUclPatientInfo.m_dgvData.Rows[0].Selected = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Name search, following the card-number flow through m_mthSetPatientName.
        /// </summary>
        private void m_txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_StrAddOrEdit == "Edit")
                {
                    SendKeys.Send("{tab}");
                    return;
                }
                if (!string.IsNullOrEmpty(m_txtName.Text.Trim()))
                {
                    clsPatientInfo_Value objValue = clsUclPatientInfo.m_mthSetPatientName(m_txtName.Location.X, m_txtName.Location.Y + m_txtName.Height, m_txtName.Text.Trim());
                    if (objValue != null)
                    {
                        if (clsUclPatientInfo.RowsCount > 0)
                        {
                            this.obj_e_evtDoSomething(objValue);
                            //赋值 申请医生 申请科室
                            clsUclPatientInfo.Visible = false;
                            m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
                            m_txtDept.Text = LoginInfo.m_strdepartmentName;
                        }
                    }
                    else
                    {
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.RowsCount <= 0)
                        {
                            MessageBox.Show("查无病人数据");
                            return;
                        }
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.m_dgvData.Rows.Count > 0)
                        {
                            clsUclPatientInfo.m_dgvData.Focus();//设置键盘焦点
                            clsUclPatientInfo.m_dgvData.Rows[0].Selected = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Inpatient-number search, following the card-number flow through m_mthSetInPatientID.
        /// </summary>
        private void m_txtInPatientID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_StrAddOrEdit == "Edit")
                {
                    SendKeys.Send("{tab}");
                    return;
                }
                if (!string.IsNullOrEmpty(m_txtInPatientID.Text.Trim()))
                {
                    clsPatientInfo_Value objValue = clsUclPatientInfo.m_mthSetInPatientID(m_txtInPatientID.Location.X, m_txtInPatientID.Location.Y + m_txtInPatientID.Height, m_txtInPatientID.Text.Trim());
                    if (objValue != null)
                    {
                        if (clsUclPatientInfo.RowsCount > 0)
                        {
                            this.obj_e_evtDoSomething(objValue);
                            //赋值 申请医生 申请科室
                            clsUclPatientInfo.Visible = false;
                            m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
                            m_txtDept.Text = LoginInfo.m_strdepartmentName;
                        }
                    }
                    else
                    {
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.RowsCount <= 0)
                        {
                            MessageBox.Show("查无病人数据");
                            return;
                        }
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.m_dgvData.Rows.Count > 0)
                        {
                            clsUclPatientInfo.m_dgvData.Focus();//设置键盘焦点
                            clsUclPatientInfo.m_dgvData.Rows[0].Selected = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Phone search, following the card-number flow through m_mthSetPatientMobile.
        /// </summary>
        private void m_txtTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_StrAddOrEdit == "Edit")
                {
                    SendKeys.Send("{tab}");
                    return;
                }
                if (!string.IsNullOrEmpty(m_txtTel.Text.Trim()))
                {
                    clsPatientInfo_Value objValue = clsUclPatientInfo.m_mthSetPatientMobile(m_txtTel.Location.X, m_txtTel.Location.Y + m_txtTel.Height, m_txtTel.Text.Trim());
                    if (objValue != null)
                    {
                        if (clsUclPatientInfo.RowsCount > 0)
                        {
                            this.obj_e_evtDoSomething(objValue);
                            //赋值 申请医生 申请科室
                            clsUclPatientInfo.Visible = false;
                            m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
                            m_txtDept.Text = LoginInfo.m_strdepartmentName;
                        }
                    }
                    else
                    {
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.RowsCount <= 0)
                        {
                            MessageBox.Show("查无病人数据");
                            return;
                        }
                        if (clsUclPatientInfo.m_dgvData != null && clsUclPatientInfo.m_dgvData.Rows.Count > 0)
                        {
                            clsUclPatientInfo.m_dgvData.Focus();//设置键盘焦点
                            clsUclPatientInfo.m_dgvData.Rows[0].Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a blank report. With unsaved edits (m_blnIsChanged) the user chooses: OK saves
        /// first through the save button's own handler and clears the flag, while Cancel returns
        /// and keeps the current report.
        /// </summary>
        private void 新建报告单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_blnIsChanged)
            {
                if (MessageBox.Show("还有新内容未保存，是否先保存报告？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    m_btnSave_Click(null, null);
                    m_blnIsChanged = false;
                }
                else
                {
                    return;
                }
            }

            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthClearAllInfo();
            // Patient and report IDs are emptied and the save button and ultrasound-number box are
            // enabled again. The report doctor becomes the logged-in user, by both display text
            // and ID.
            m_strPatientID = string.Empty;
            m_btnSave.Enabled = true;
            m_strReportID = string.Empty;
            m_txtBultraSoundID.Enabled = true;
            //医生 科室
            m_txtReportDoctor.SelectedText = LoginInfo.m_strEmpName;
            m_txtReportDoctor.SelectedValue = LoginInfo.m_strEmpID;
            flowLayoutPanel1.Controls.Clear();
            // When no doctor defaults are loaded yet, the controller's default-config call runs
            // first; the sex index and department are read from m_objDefaultVO right after.
            if (m_objDefaultVO == null)
            {
                //医师常用设置
                (objController as clsCtlBultrasoundWorkStation_SZ).m_mthSetDoctorDefaultConfig();
            }
            // m_intDefaultPatSex is used directly as the m_cboSex index.
            m_cboSex.SelectedIndex = m_objDefaultVO.m_intDefaultPatSex;
            m_txtApplyDoctor.Text = LoginInfo.m_strEmpName;
            // An empty default department falls back to the login department.
            if (string.IsNullOrEmpty(m_objDefaultVO.m_strDefaultDeptName))
            {
                m_txtDept.Text = LoginInfo.m_strdepartmentName;
            }
            else
            {
                m_txtDept.Text = m_objDefaultVO.m_strDefaultDeptName;
            }
            //重设检查名称
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthSetCheckPart(m_strBSTypeID);
            //64位图像开始采集
            if (m_blnIs64Process)
            {
                // In 64-bit mode, a capture view still in the e64Sampling or e64ShowResult state
                // gets the analysis button's handler called, the same as pressing that button. The
                // USB probe, mSonics and PCI-E card all use m_objUSBConvexProbeView; the OK card
                // uses m_objOKImgView. Each is acted on only while it sits in m_pnlImgView.
                if (m_cboBSModel.SelectedItem != null)
                {
                    if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
                    {
                        if (m_pnlImgView.Controls.Contains(m_objUSBConvexProbeView))
                        {
                            if (m_objUSBConvexProbeView.BoxStatus == (int)enmBoxStatus.e64Sampling || m_objUSBConvexProbeView.BoxStatus == (int)enmBoxStatus.e64ShowResult)
                            {
                                m_btnAnalysis_Click(null,null);
                            }
                        }
                    }
                    else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card" && m_pnlImgView.Controls.Contains(m_objOKImgView))
                    {
                        if (m_objOKImgView.BoxStatus == (int)enmBoxStatus.e64Sampling || m_objOKImgView.BoxStatus == (int)enmBoxStatus.e64ShowResult)
                        {
                            m_btnAnalysis_Click(null, null);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Quick patient-card creation. A name is required. Phone, card number and ID number, when
        /// filled, are each searched for among existing patients through the popup, and the first
        /// one found stops the method with a tip on its box.
        /// </summary>
        public void 新建诊疗卡ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(m_txtName.Text.Trim()))
                {
                    m_mthSetTips(m_txtName, "新建诊疗卡前请填好姓名信息");
                    return;
                }

                if (!string.IsNullOrEmpty(m_txtTel.Text.Trim()))
                {
                    //手机防重
                    clsUclPatientInfo.PatMobile = m_txtTel.Text.Trim();
                    // Each check sets one search value on the popup and reads RowsCount; any row
                    // at all counts as already registered.
                    clsUclPatientInfo.m_mthGetPatientInfo();
                    if (clsUclPatientInfo.RowsCount > 0)
                    {
                        m_mthSetTips(m_txtTel, "该手机号码已被注册，请确认输入是否正确！");
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(m_txtCardID.Text.Trim()))
                {
                    //诊疗卡防重
                    clsUclPatientInfo.PatCardID = m_txtCardID.Text.Trim();
                    clsUclPatientInfo.m_mthGetPatientInfo();
                    if (clsUclPatientInfo.RowsCount > 0)
                    {
                        m_mthSetTips(m_txtCardID, "该诊疗卡号码已被注册，请确认输入是否正确！");
                        return;
                    }
                }

                if (!string.IsNullOrEmpty(m_txtIDCard.Text.Trim()))
                {
                    //身份证防重
                    clsUclPatientInfo.IDCard = m_txtIDCard.Text.Trim();
                    clsUclPatientInfo.m_mthGetPatientInfo();
                    if (clsUclPatientInfo.RowsCount > 0)
                    {
                        m_mthSetTips(m_txtIDCard, "该身份证号码已被注册，请确认输入是否正确！");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during the duplicate checks is only logged, and card creation still
                // goes ahead below.
                new clsLogText().LogError(ex.ToString());
            }

            string strCardID = "";
            try
            {
                //弹出卡片
                Assembly objDll = Assembly.LoadFile(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Opd.Register.Gui.dll");
                object obj = objDll.CreateInstance("jalmeDor.Opd.Register.Gui.frmPatient");

                (obj as dynamic).m_lngQuickAddNewPatient(LoginInfo.m_strEmpID, m_txtTel.Text.Trim(), m_txtIDCard.Text.Trim(), m_txtName.Text.Trim(), m_cboSex.Text.Trim(), m_dtpBirth.Value, out strCardID);
            }
            catch (Exception ex)
            {
                // Any failure is logged with the [建卡失败] prefix and the card number is reset, so
                // the finally block leaves m_txtCardID as it was.
                new clsLogText().LogError("[建卡失败]" + ex.Message);
                strCardID = "";
            }
            finally
            {
                // Only a non-empty returned card number replaces the text in m_txtCardID.
                if (!string.IsNullOrEmpty(strCardID))
                {
                    this.m_txtCardID.Text = strCardID;
                }
            }
        }
        /// <summary>
        /// 文本框中文转半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string ToDBC(string input)
        {
            // Maps full-width characters to half-width ones. U+3000 (12288), the ideographic
            // space, becomes an ASCII space. Full-width forms 65281 to 65374 move down by 65248 to
            // ASCII 33 to 126, so full-width 'Ａ' (65313) becomes 'A' (65). All other characters
            // are kept.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                }
                else if (c[i] > 65280 && c[i] < 65375)
                {
                    c[i] = (char)(c[i] - 65248);
                }
            }
            return new string(c);
        }
        /// <summary>
        /// 身份证校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtIDCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters each key typed into the ID box. Spaces are dropped, Ctrl+A (char 1) selects
            // all, and Backspace, Ctrl+C (3), Ctrl+V (22) and Enter pass unchanged.
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.KeyChar = '\0';//空格
                }
                else if (e.KeyChar == (char)1)
                {
                    this.m_txtIDCard.SelectAll();//CTRL+A

                }
                else if (e.KeyChar != (char)Keys.Back && e.KeyChar != (char)3 && e.KeyChar != (char)22 && e.KeyChar != (char)Keys.Enter)
                {
                    // Any other key is trimmed, upper-cased, has full-width brackets and then
                    // other full-width forms mapped to ASCII. For example, full-width 'ｘ' becomes
                    // 'Ｘ' and then 'X'.
                    string sKeyChar = e.KeyChar.ToString().Trim().ToUpper();
                    sKeyChar = sKeyChar.Replace('（', '(').Replace('）', ')');//防止中文（ ）操作
                    sKeyChar = ToDBC(sKeyChar);//中文转英文
                    // The mapped key must be 0-9, A-Z, '*', '(' or ')'; anything else gets a tip
                    // and is swallowed by setting KeyChar to '\0'.
                    if (!string.IsNullOrEmpty(sKeyChar) && sKeyChar != "" && System.Text.RegularExpressions.Regex.IsMatch(sKeyChar, @"[^0-9a-z\(\)\*]", RegexOptions.IgnoreCase))
                    {
                        m_mthSetTips(this.m_txtIDCard, "输入字符非法，只能输入字符【0-9 A-Z * ()】。");
                        e.KeyChar = '\0';
                    }
                    else
                    {
                        // The mapped character replaces the typed one, so the box receives the
                        // half-width upper-case form.
                        e.KeyChar = Convert.ToChar(sKeyChar);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions inside the filter are only logged, and the key then goes through as
                // typed.
                new clsLogText().LogError(ex.Message);
            }
        }

        /// <summary>
        /// 身份证合法性校验及计算年龄
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtIDCard_Leave(object sender, EventArgs e)
        {
            // On leaving, a non-empty number must be 15 digits, 18 digits, or 17 digits followed
            // by X in either case. Anything else gets a warning box and the field is cleared. A
            // number of valid shape is then checked in full by m_blnIDCardToAge.
            if (!string.IsNullOrEmpty(m_txtIDCard.Text.Trim()))
            {
                if (!Regex.IsMatch(m_txtIDCard.Text.Trim(), @"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$", RegexOptions.IgnoreCase))
                {
                    MessageBox.Show("请输入正确的身份证号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_txtIDCard.Clear();
                    return;
                }
                string strBirth = "";
                m_blnIDCardToAge(out strBirth);
            }
        }
        /// <summary>
        /// 身份证合法性校验及计算年龄
        /// </summary>
        /// <returns></returns>
        public bool m_blnIDCardToAge(out string strBirth)
        {
            // Reads the box itself rather than a parameter. Only numbers of 15 or 18 characters
            // are examined; any other length returns true with strBirth empty and nothing changed.
            string strIDCard = m_txtIDCard.Text.Trim();
            strBirth = "";
            int intSex = 0;
            try
            {
                // Today's date comes from the database clock, so the age does not depend on this
                // machine's time.
                DateTime dtSysDate = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
                if (strIDCard.Length == 15 || strIDCard.Length == 18)
                {
                    // A number that fails clsCommon.m_blnIdentityCardChecking gets a tip, is
                    // cleared and returns false.
                    if (!string.IsNullOrEmpty(strIDCard) && !clsCommon.m_blnIdentityCardChecking(strIDCard, out strBirth, out intSex))
                    {
                        m_mthSetTips(this.m_txtIDCard, "身份证号输入不正确，请重新输入。");
                        m_txtIDCard.Clear();
                        return false;
                    }
                    // A passing number sets the birth picker, the age text computed by
                    // clsCalculateAge, and the sex. intSex is used directly as the m_cboSex index,
                    // so the combo's item order must match it.
                    if (!string.IsNullOrEmpty(strBirth))
                    {
                        this.m_dtpBirth.Value = Convert.ToDateTime(strBirth);
                        this.m_txtAge.Text = clsCalculateAge.m_strCalAge(strBirth, dtSysDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        this.m_cboSex.SelectedIndex = intSex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from the database time or date conversion, is logged
                // and returns false.
                new clsLogText().LogError(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 计算年龄
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpBirth_Leave(object sender, EventArgs e)
        {
            // Age is recomputed from the picked date against the database clock; the date is
            // passed as yyyy-MM-dd text, as m_blnIDCardToAge also passes text.
            DateTime dtSysDate = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
            this.m_txtAge.Text = clsCalculateAge.m_strCalAge(this.m_dtpBirth.Value.ToString("yyyy-MM-dd"), dtSysDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }
        /// <summary>
        /// 二代身份证读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lblIDCard_Click(object sender, EventArgs e)
        {
            // Outside 64-bit mode the card reader is read here: item 0 fills the name, item 4 the
            // ID number (which then sets birth, age and sex) and item 5 the address. With
            // ckb_AutoSave ticked, the report is saved at once.
            if (!m_blnIs64Process)
            {
                clsIDCardReader_JL objReader = new clsIDCardReader_JL();
                List<String> lstMsg = new List<string>();
                lstMsg = objReader.ReadIDCard();
                if (lstMsg.Count > 1)
                {
                    m_txtName.Text = lstMsg[0].ToString().Trim();
                    m_txtIDCard.Text = lstMsg[4].ToString().Trim();
                    string strBirth = "";
                    m_blnIDCardToAge(out strBirth);//身份证计算年龄
                    m_txtAddress.Text = lstMsg[5].ToString().Trim();
                    if (ckb_AutoSave.Checked)
                    {
                        m_btnSave_Click(null,null);
                    }
                }
            }
            else
            {
                // In 64-bit mode the controller's m_mthReadIDCard64 runs on a thread-pool task, so
                // the click returns without waiting for the reader.
                Task.Factory.StartNew(() =>
                {
                    if(objController!=null)
                    {
                        (objController as clsCtlBultrasoundWorkStation_SZ).m_mthReadIDCard64();
                    }
                });
            }
        }

        /// <summary>
        /// 设置控件提示文字
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_strMessage"></param>
        public void m_mthSetTips(TextBox p_objControl, string p_strMessage)
        {
            // Tips for a TextBox come from frmShowMessage_plus, loaded from Opd.Base.Gui.dll by
            // reflection and called through dynamic. A call with a TextBox argument picks this
            // overload over the Control one below. A failure only logs the message text.
            try
            {
                Assembly objDll = Assembly.LoadFile(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"Opd.Base.Gui.dll");
                object obj = objDll.CreateInstance("jalmeDor.Opd.Base.Gui.frmShowMessage_plus");

                (obj as dynamic).m_mthShowByTextBox(p_objControl, p_strMessage);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("[SetTips][" + p_strMessage + "]" + ex.Message);
            }

        }
        /// <summary>
        /// Any other control shows its tip through a directly created frmShowMessage_plus; a
        /// failure is logged with the message text.
        /// </summary>
        public void m_mthSetTips(System.Windows.Forms.Control p_objControl, string p_strMessage)
        {
            try
            {
                frmShowMessage_plus frmshow = new frmShowMessage_plus();
                frmshow.m_mthShowByControl(p_objControl, p_strMessage);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("[SetTips][" + p_strMessage + "]" + ex.Message);
            }

        }

        private void m_btnAudit_Click(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthAuditReportByID();
        }

        /// <summary>
        /// 是否超出
        /// </summary>
        public bool BlnIsOver
        {
            get
            {
                // True once the current page holds more items than ItemCount. For example, 5 items
                // with an ItemCount of 4 is over, while equal counts are not.
                if (m_intCurrentPageItems > ItemCount)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 每页加载影像数
        /// </summary>
        public int ItemCount
        {
            get
            {
                // One item per 100 pixels of list height, rounded down. A 450-pixel list gives 4;
                // a list under 100 pixels gives 0, so any item at all counts as over.
                return (this.listViewImage.Height / 100);
            }
        }

        private void clsUclPages_UserControlToLastButtonClick(object sender, EventArgs e)
        {
            // Steps RptGPage down by one and hands the new number to the controller, which loads
            // that page.
            RptGPage = RptGPage - 1;
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthSetRptGPage(RptGPage);
        }
        private void clsUclPages_UserControlToNextButtonClick(object sender, EventArgs e)
        {
            // Steps RptGPage up by one and hands the new number to the controller.
            RptGPage = RptGPage + 1;
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthSetRptGPage(RptGPage);
        }

        /// <summary>
        /// 保存影像
        /// </summary>
        /// <param name="p_strDateUTC"></param>
        /// <param name="p_intType"></param>
        /// <param name="p_objData"></param>
        private void m_mthSaveProblemImage(string p_strDateUTC, int p_intType, Byte[] p_objData)
        {
            // Saves one image received as bytes against the current report; it is the handler of
            // the track-record form's save event. Nothing is saved unless there is a current list
            // item with a Tag, a report ID and data. The patient ID is read from that Tag as a
            // clsUltraSoundReport.
            clsRISImageInfo objImage = null;
            clsRISImageInfo objImageMac = null;
            string strPath = string.Empty;
            try
            {
                if (m_objManager == null)
                {
                    // The file manager is created on the first save and reused by later ones.
                    m_objManager = new clsImageFileManager();
                }
                if (m_objCurrentItem != null && m_objCurrentItem.Tag != null && !string.IsNullOrEmpty(m_strReportID) && p_objData!=null)
                {
                    Image objImg = clsCtlBultrasoundWorkStation_SZ.m_mthByteToImage(p_objData);
                    if (objImg != null)
                    {
                        // Writes the image file (its path comes back in strPath) and returns both
                        // the image record and a separate MAC record for the report and patient.
                        objImage = m_objManager.m_objSaveImageInfoWithMac(m_strReportID, (m_objCurrentItem.Tag as clsUltraSoundReport).m_strPatientID, "US", m_dtpRecordDate.Value, objImg, out strPath, out objImageMac, 1, p_strDateUTC, p_intType);
                        //保存Mac地址
                        if (objImageMac != null && m_objThreadPool != null)
                        {
                            // The MAC record is queued on m_objThreadPool when both it and the
                            // pool exist; otherwise it goes straight to
                            // m_lngSaveImageInfoWithMacToDB on this thread.
                            m_objThreadPool.m_mthAddToQueue(objImageMac);
                        }
                        else
                        {
                            m_objManager.m_lngSaveImageInfoWithMacToDB(objImageMac);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message.
                new clsLogText().LogError("[ERROR]" + ex.StackTrace);
            }
            finally
            {
                // Runs even after an exception, so an image whose file reached disk still gets its
                // view object. The page is redrawn only while BlnIsOver is false, so a page that
                // is already full is not extended.
                if (!string.IsNullOrEmpty(strPath) && objImage != null)
                {
                    if (File.Exists(strPath))
                    {
                        (objController as clsCtlBultrasoundWorkStation_SZ).m_mthCreateImageVO(objImage);

                        //增加判断图像是否超出每页加载数，超出则不再加载
                        if (!BlnIsOver)
                        {
                            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthSetPage(m_intCurrentPage);
                        }
                    }
                }
            }
        }

        private void m_mthSaveTrackRecordImageSave(string p_strDateUTC, int p_intType)
        {
            // Creates the track-record form on first use or after it was disposed, subscribing
            // m_mthSaveProblemImage once per instance so that one save is not handled twice.
            if (m_objFrmTR == null || m_objFrmTR.IsDisposed)
            {
                m_objFrmTR = new frmTrackRecord();
                m_objFrmTR.UserControlGarrotraTrackRecordImageSave += new frmTrackRecord.GarrotraTrackRecordImageSaveHandler(m_mthSaveProblemImage);
            }
            // Asks the form to save the image for the given UTC stamp; the saved bytes come back
            // through the handler subscribed above.
            m_objFrmTR.m_mthSaveTrackImage(p_strDateUTC);
        }


        private void m_cboSex_SelectedIndexChanged(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthResetDefaultSex();
        }

        public void m_mthThreadGarrotraUploadProgressMsg(string p_strProgressMsg)
        {
            m_lblProgressMsg.Text = p_strProgressMsg;
        }

        public void m_mthGarrotraSavePCSerialID(string p_strSerialID)
        {
            // A blank or whitespace serial ID is ignored and the previous m_strSerialID is kept.
            if (!string.IsNullOrWhiteSpace(p_strSerialID))
            {
                m_strSerialID = p_strSerialID;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void m_btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }

}
