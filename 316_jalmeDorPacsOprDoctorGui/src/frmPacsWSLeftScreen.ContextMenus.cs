/*
 * Event handlers for a PACS doctor workstation form. They run editing commands on whichever rich
 * text box has focus, keep the negative and positive check boxes exclusive, and number and colour
 * the patient grid by status. Several menu items load helper forms by reflection from DLLs beside
 * the executable and drive them through dynamic calls. Other handlers hand work to the controller,
 * cast as clsCtl_PacsWSLeftScreen, or to m_objTemplate. Closing this form also closes the
 * right-screen form held in m_objWSRight.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Reflection;
using System.ServiceModel;

using jalmeDor;

using jalmeDor.Pub.Utility;

using jalmeDor.Pacs.Control.Dicom_Ex.Gui;

using jalmeDor.Pacs.ValueObject;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;

using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.CustomForm.Gui;

using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Base.Control;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.FileProcessingLib;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftScreen : frmMDI_Child_Base
    {
        #region 监听文本框、菜单、右键事件

        #region  mnuExamineCut
        private void mnuExamineDescCut_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a focused ctlRichTextBox is cut from; with any other control focused the
                // click does nothing, and the empty catch swallows any exception from Cut.
                if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
                {
                    ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).Cut();
                }
            }
            catch{ }
        }
        #endregion

        #region mnuExaminePaste
        private void mnuExamineDescPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Same focus test as the cut handler, so pasting only ever targets a
                // ctlRichTextBox.
                if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
                {
                  ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).Paste();
                }
            }
            catch { }
        }
        #endregion

        #region 上标mnuUpside
        private void mnuUpside_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler passes 0 and mnuDownpside_Click passes 1; those two values select
                // the two script modes of m_mthSetSelectionScript.
                if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
                {
                   ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).m_mthSetSelectionScript(0);
                }
            }
            catch { }
        }
        #endregion

        #region 下标mnuDownpside
        /// <summary>
        /// 下标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDownpside_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
                {
                    ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).m_mthSetSelectionScript(1);
                }
            }
            catch { }
        }
        #endregion

        #region 阴性选择chkNegative
        private void m_chkNegative_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking one box clears the other; unchecking leaves the other alone, so both
            // may be unchecked but never both checked. Clearing m_chkPositive raises its own
            // handler, which does nothing because it is now unchecked.
            if (m_chkNegative.Checked == true)
            {
                m_chkPositive.Checked = false;
            }
        }
        #endregion

        #region 阳性选择chkPositive
        private void m_chkPositive_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkPositive.Checked == true)
            {
                m_chkNegative.Checked = false;
            }
        }
        #endregion

        #region 设置检查名称可编辑
        private void txtExamineName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every KeyPress sets the flag, whatever the key; nothing here clears it again.
            m_blnIsPartChange = true;
        }
        #endregion

        #region 双击图像
        private void lsvImages_DoubleClick(object sender, EventArgs e)
        {
            // The preview flag is cleared before the grid's double-click handler is reused with
            // null sender and args, so that handler must not read them.
            m_bolIsPreview = false;
            this.m_dgvPatientInfo_CellDoubleClick(null, null);
        }
        #endregion

        #region
        private void dgvPatientInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Numbering restarts at 1 on every binding completion and is written into column 0 in
            // display order, e.g. three rows become 1, 2, 3.
            int i = 1;
            // Rows get the full four-status colouring when this build is not the pacs version with
            // a non-drarefen hjalriria, or when the hjalriria is renmingyiyuan. Every other setup
            // colours only approved rows.
            if (!(clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.pacs)
               && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.drarefen)
            || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.renmingyiyuan)
            {
                foreach (DataGridViewRow dr in this.m_dgvPatientInfo.Rows)
                {
                    dr.Cells[0].Value = i;
                    i++;
                    // The Status_Msg cell must not hold null, since ToString on it would throw; a
                    // DBNull value gives an empty string and matches no status.
                    if (dr.Cells["Status_Msg"].Value.ToString() == "审核")
                    {
                        dr.DefaultCellStyle.BackColor = Color.LawnGreen;
                    }
                    if (dr.Cells["Status_Msg"].Value.ToString() == "待审")
                    {
                        dr.DefaultCellStyle.BackColor = Color.Orange;
                    }
                    if (dr.Cells["Status_Msg"].Value.ToString() == "保存")
                    {
                        // Saved and returned rows also set the selection colour so they keep their
                        // colour when selected; approved and pending rows fall back to the default
                        // selection colour.
                        dr.DefaultCellStyle.BackColor = Color.Silver;
                        dr.DefaultCellStyle.SelectionBackColor = Color.Silver;
                    }
                    if (dr.Cells["Status_Msg"].Value.ToString() == "退审")
                    {
                        dr.DefaultCellStyle.BackColor = Color.Red;
                        dr.DefaultCellStyle.SelectionBackColor = Color.Red;
                    }
                    // Black selection text keeps the text readable on the coloured selection
                    // backgrounds set above.
                    dr.DefaultCellStyle.SelectionForeColor = Color.Black;
                }
            }
            else
            {
                // This branch colours only approved rows and leaves selection colours as they are;
                // rows of other statuses keep the default style.
                foreach (DataGridViewRow dr in this.m_dgvPatientInfo.Rows)
                {
                    dr.Cells[0].Value = i;
                    i++;
                    if (dr.Cells["Status_Msg"].Value.ToString() == "审核")
                    {
                        dr.DefaultCellStyle.BackColor = Color.LawnGreen;
                    }
                }
            }
        }
        #endregion

       

        #region 显示电子病历 mniShowEMR
        private void panel11_Paint(object sender, PaintEventArgs e)
        {
        }
        private void mniShowEMR_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthShowEMR();
        }
        #endregion

        #region 显示历史报告 mniShowHistoryReport
        /// <summary>
        /// 显示病人报告单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniShowHistoryReport_Click(object sender, EventArgs e)
        {
            // 显示该病人的历史报告
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthShowHistory();

            // 显示报告内容
            this.ctlRichTextBox3.Text = ((clsCtl_PacsWSLeftScreen)this.objController).m_strPatientView;
            // Both boxes are read after m_mthShowHistory returns, so they show whatever the
            // controller holds in these two members at that point.
            this.ctlRichTextBox4.Text = ((clsCtl_PacsWSLeftScreen)this.objController).m_strPatientAdvance;
        }
        #endregion

        #region 特殊符号
        /// <summary>
        /// 插入特殊符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mniSpecialSymbol_Click(object sender, EventArgs e)
        {
            #region 获得插入符号到文本框当前的位置
            // Only a focused TextBoxBase can take the symbol; with anything else focused the
            // method returns before any DLL is loaded.
            TextBoxBase txt = this.ActiveControl as TextBoxBase;
            int positionImage = 0;
            if (txt != null)
            {
                // The caret is read before the dialog opens. The dialog may move the
                // caret, so this is the only record of the insertion point.
                positionImage = txt.SelectionStart;
            }
            else
            {
                return;
            }
            #endregion
            // A missing DLL makes the menu item silently do nothing.
            string PrgPath = System.Windows.Forms.Application.StartupPath + "\\Emr.AssistantTool.Gui.dll";
            if (!File.Exists(PrgPath))
            {
                return;
            }
            Assembly ly = null;
            // LoadFile sits outside the try, so a load failure is not logged here and passes to
            // the caller.
            ly = Assembly.LoadFile(PrgPath);
            try
            {
                // If the type is not found CreateInstance returns null, and the dynamic ShowDialog
                // call then throws into the catch below, which logs it.
                object LoginObj = ly.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.frmSpecialSymbolList");
                ((dynamic)LoginObj).ShowDialog();

                dynamic obj1 = LoginObj;
                // The symbol is read after the modal dialog closes; a null or empty value means
                // nothing is inserted.
                if (!string.IsNullOrEmpty(obj1.m_StrOutputSpectialSymbol))
                {
                    // A zero-length selection at the saved caret means any text selected before
                    // the dialog is kept, not replaced.
                    txt.Select(positionImage, 0);
                    txt.SelectedText = ((dynamic)LoginObj).m_StrOutputSpectialSymbol;
                    // The caret moves one past the insertion point: with the caret at 5 and a
                    // one-character symbol inserted, it ends at 6, right after it. A longer string
                    // would leave the caret inside it.
                    txt.SelectionStart = positionImage + 1;
                }                
            }
            catch (System.Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(ex, true);
            }
        }

        /// <summary>
        /// Loads the same DLL the same way but opens the management form and reads nothing back
        /// from it.
        /// </summary>
        private void m_mniSpecalSymbolManage_Click(object sender, EventArgs e)
        {
            string PrgPath = System.Windows.Forms.Application.StartupPath + "\\Emr.AssistantTool.Gui.dll";
            if (!File.Exists(PrgPath))
            {
                return;
            }
            Assembly ly = null;
            ly = Assembly.LoadFile(PrgPath);
            try
            {
                object LoginObj = ly.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.frmSpecialSymbolManage");
                ((dynamic)LoginObj).ShowDialog();
            }
            catch (System.Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(ex, true);
            }
        }

        private void m_mniShowLISReport_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 模板管理
        private void mnuMiniTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string strFormName = this.Name;
                // With no focused control this line throws; the catch shows the message in a box
                // instead of logging it.
                string strControlName = this.ActiveControl.Name;
                int intTransactionType = 0;
                // The using block disposes the template dialog once ShowDialog returns.
                using (frmTextTemplate frmText = new frmTextTemplate(this.ActiveControl, strFormName,
                    strControlName, intTransactionType, DateTime.Now))
                {
                    frmText.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void m_mniUsedTemp_Click(object sender, EventArgs e)
        {
            m_objTemplate.m_mthUseTemplate(true);
        }

        private void m_mniCreatedTemp_Click(object sender, EventArgs e)
        {
            m_objTemplate.m_mthCreateTemplate();
        }

        private void m_mniMaintentemp_Click(object sender, EventArgs e)
        {
            m_objTemplate.m_mthManageTemplate();
        }

        
        #endregion

        #region 自费影像历史报告显示
        //show以前报告
        #region
        private void mniShowHisReport_Click(object sender, EventArgs e)
        {
            // A missing report DLL makes the menu item do nothing.
            string PrgPath = System.Windows.Forms.Application.StartupPath + "\\Base.PatientReport.Gui.dll";
            if (!File.Exists(PrgPath))
            {
                return;
            }
            Assembly ly = null;
            ly = Assembly.LoadFile(PrgPath);
            try
            {
                // The type name is matched ignoring case, and the form is built with the patient
                // ID text as its only constructor argument; m_mthSetShow is then called instead of
                // ShowDialog.
                object LoginObj = ly.CreateInstance("jalmeDor.Base.PatientReport.Gui.frmShowReports", true, BindingFlags.CreateInstance, null, new object[] { this.m_txtPatientID.Text }, null, null);
                ((dynamic)LoginObj).m_mthSetShow();
            }
            catch (System.Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(ex, true);
            }

        }
        #endregion
        #endregion

        #region 监听病人ID文本框

        #region 监听病人卡是否选中chkPatientCard
        private void chkPatientCard_CheckedChanged(object sender, EventArgs e)
        {
            // MaxLength changes only while the check box is visible; when it is hidden, the
            // current limit stays.
            if (chkPatientCard.Visible == true && chkPatientCard.Checked == true)
            {
                m_txtPatientID.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else if (chkPatientCard.Visible == true && chkPatientCard.Checked == false)
            {
                // Without a card the patient ID field is limited to 16 characters.
                m_txtPatientID.MaxLength = 16;
            }
        }
        #endregion
        #endregion

        #region 显示阅片医生m_txtssReportDoctor、m_txtAduitDoctor
        private void m_txtReportDoctor_TextChanged(object sender, EventArgs e)
        {
            // The display box mirrors the report doctor text on every change, so the two never
            // differ.
            m_txtShowReportDoctor.Text = this.m_txtReportDoctor.Text;
        }

        private void m_txtAduitDoctor_TextChanged(object sender, EventArgs e)
        {
            m_txtShowAduitDoctor.Text = this.m_txtAduitDoctor.Text;
        }
        #endregion

        #region 批量打印m_btnPrintReport
        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            ((jalmeDor.Pacs.Opr.Doctor.Gui.clsCtl_PacsWSLeftScreen)this.objController).m_mthBatchPrintReport();
        }
        #endregion

        #region m_chkBox_CheckedChanged 当全选的复选框发生变化时
        private void m_chkBox_CheckedChanged(object sender, EventArgs e)
        {
              // Every row's check box is overwritten with the select-all state, dropping any rows
              // ticked or unticked one by one.
              this.m_dgvPatientInfo.Rows.Cast<DataGridViewRow>().ForEach(a => a.Cells["colCheckBox"].Value = m_chkBox.Checked);
        }
        #endregion

        #endregion

        #region 关闭子窗体
        /// <summary>
        /// 关闭窗体的同时，自动关闭子窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPacsWSLeftScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The reference is cleared after Close, so a later close event does not try to close
            // the right form again.
            if (this.m_objWSRight != null)
            {
                this.m_objWSRight.Close();
                this.m_objWSRight = null;
            }
        }
        #endregion

        private void m_ctcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab change moves focus through the controller; errors are written to the log
            // rather than shown to the user.
            try
            {
                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthRegNOFocus();
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError(ex.ToString());                
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {  
            // loadstatus holds the strings "1" and "0", not booleans, so readers of this column
            // must compare text.
            this.m_dgvImagesSerials.Rows.Cast<DataGridViewRow>().ForEach(a => a.Cells["loadstatus"].Value = checkBox1.Checked ? "1" : "0");
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class is
            // always called so its own cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
