/*
 * Handles the order dictionary form's UI events, mostly by casting objController to
 * clsCtl_Orderdic and passing work to it. Two popup panels edit the current row of
 * m_dtvOrderdicCharge. m_cmdFreq_Click and m_cmdDept_Click load a picker from that row's cell and
 * show the panel. btnSave_Click or btnKsSave_Click then write the pick back to the row, while
 * btnExit_Click and btnKsExit_Click close the panel without writing. The other handlers open the
 * shared execute-department dialog, chain keyboard focus, enable or clear request fields by order
 * category, and draw panel borders.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Dict.Gui
{
    public partial class frmOrderdic : frmMDI_Child_Base
    {
        private void m_cmdHistory_Click(object sender, EventArgs e)
        {
            ((clsCtl_Orderdic)this.objController).m_mthShowModifyHistory();
        }

        /// <summary>
        /// Opens the shared execute-department dialog with Flag 1 and the trimmed item name; its
        /// result is ignored here, whereas btnZyExecDept_Click reads it.
        /// </summary>
        private void btnExecDept_Click(object sender, EventArgs e)
        {
            ((clsCtl_Orderdic)this.objController).m_objExecDeptForm.Flag = 1;
            ((clsCtl_Orderdic)this.objController).m_objExecDeptForm.OrderdicName = this.m_txtNAME_CHR.Text.ToString().Trim();
            ((clsCtl_Orderdic)this.objController).m_objExecDeptForm.ShowDialog();

        }

        private void btnZyExecDept_Click(object sender, EventArgs e)
        {
            ((clsCtl_Orderdic)this.objController).m_objExecDeptForm.Flag = 2;
            ((clsCtl_Orderdic)this.objController).m_objExecDeptForm.OrderdicName = this.m_txtNAME_CHR.Text.ToString().Trim();
            if (((clsCtl_Orderdic)this.objController).m_objExecDeptForm.ShowDialog() == DialogResult.OK)
            {
                // deptid is reset only when the dialog returns OK, so cancelling keeps the
                // previous value; if no entry in LstOrderdicExecDeptVO has m_intFlag 2, it stays
                // empty.
                deptid = string.Empty;
                foreach (clsT_bse_bih_orderdic_execdept_VO vo in ((clsCtl_Orderdic)this.objController).m_objExecDeptForm.LstOrderdicExecDeptVO)
                {
                    if (vo.m_intFlag == 2)
                    {
                        deptid = vo.m_strExecdeptId;
                        // The first entry with m_intFlag 2 is kept, and return leaves the handler
                        // at once, so later matches are never read.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Closes the frequency panel without touching the grid row, so whatever was picked is
        /// discarded.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            pnlContinuteFreq.Visible = false;
            // Also collapses the picker's list, the same close step btnSave_Click performs.
            m_txtContinueFreq.HideListview = true;
        }
        private void btnKsExit_Click(object sender, EventArgs e)
        {
            pnlParallelismDept.Visible = false;
            m_txtParallelismDept.HideListview = true;
        }
        private void m_cmdFreq_Click(object sender, EventArgs e)
        {
            // A null CONTINUEFREQID_CHR cell, or an id the controller cannot resolve, clears the
            // picker so a selection left from another row is not shown for this one.
            if (m_dtvOrderdicCharge.CurrentRow.Cells["CONTINUEFREQID_CHR"].Value != null)
            {
                string s = m_dtvOrderdicCharge.CurrentRow.Cells["CONTINUEFREQID_CHR"].Value.ToString();
                // The lookup turns the stored id into a frequency object so the picker can show
                // its name; null means no match.
                clsBaseAIDRecipeFreq fr = ((clsCtl_Orderdic)this.objController).m_objGetFreqVoByFreqID(s);
                if (fr != null)
                {
                    m_txtContinueFreq.SelectedValue = fr.m_strFreqID;
                    m_txtContinueFreq.SelectedText = fr.m_strFreqName;
                }
                else
                {
                    m_txtContinueFreq.SelectedValue = "";
                    m_txtContinueFreq.SelectedText = "";
                }
            }
            else
            {
                m_txtContinueFreq.SelectedValue = "";
                m_txtContinueFreq.SelectedText = "";
            }
            // BringToFront keeps the popup above the grid and any sibling controls it overlaps.
            pnlContinuteFreq.Visible = true;
            pnlContinuteFreq.BringToFront();
        }
        private void m_cmdDept_Click(object sender, EventArgs e)
        {
            // Same pattern as m_cmdFreq_Click, using the ItemExecuteDept cell as a department id
            // and filling the department picker.
            if (m_dtvOrderdicCharge.CurrentRow.Cells["ItemExecuteDept"].Value != null)
            {
                string s = m_dtvOrderdicCharge.CurrentRow.Cells["ItemExecuteDept"].Value.ToString();
                clsDepart_VO dp = ((clsCtl_Orderdic)this.objController).m_objGetDeptVoByDeptID(s);
                if (dp != null)
                {
                    m_txtParallelismDept.SelectedValue = dp.m_strDEPTID_CHR;
                    m_txtParallelismDept.SelectedText = dp.m_strDEPTNAME_VCHR;
                }
                else
                {
                    m_txtParallelismDept.SelectedValue = "";
                    m_txtParallelismDept.SelectedText = "";
                }
            }
            else
            {
                m_txtParallelismDept.SelectedValue = "";
                m_txtParallelismDept.SelectedText = "";
            }
            pnlParallelismDept.Visible = true;
            pnlParallelismDept.BringToFront();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // If either text or value is empty, the value is blanked. For example, a value typed
            // with no matching text is stored as an empty id, so the row never holds an id without
            // a name.
            if (m_txtContinueFreq.SelectedText == "" || m_txtContinueFreq.SelectedValue == "")
            {
                m_txtContinueFreq.SelectedValue = "";
            }
            // Id and name go into two separate cells of the current row, the same row
            // m_cmdFreq_Click loaded from.
            m_dtvOrderdicCharge.CurrentRow.Cells["CONTINUEFREQID_CHR"].Value = m_txtContinueFreq.SelectedValue;
            m_dtvOrderdicCharge.CurrentRow.Cells["CONTINUEFREQName_CHR"].Value = m_txtContinueFreq.SelectedText;
            pnlContinuteFreq.Visible = false;
            m_txtContinueFreq.HideListview = true;
        }
        private void btnKsSave_Click(object sender, EventArgs e)
        {
            // Applies the same emptiness rule as btnSave_Click to the department picker.
            if (m_txtParallelismDept.SelectedText == "" || m_txtParallelismDept.SelectedValue == "")
            {
                m_txtParallelismDept.SelectedValue = "";
            }
            // Both assignments target ItemExecuteDept, so after the second line the cell holds
            // SelectedText.
            m_dtvOrderdicCharge.CurrentRow.Cells["ItemExecuteDept"].Value = m_txtParallelismDept.SelectedValue;
            m_dtvOrderdicCharge.CurrentRow.Cells["ItemExecuteDept"].Value = m_txtParallelismDept.SelectedText;
            pnlParallelismDept.Visible = false;
            m_txtParallelismDept.HideListview = true;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only while the synchronous m_Find1 call runs on the UI
            // thread.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Orderdic)this.objController).m_Find1();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The FocusNextControl handlers set the keyboard path: category to cboIsDedicated, apply
        /// unit to sample, apply type to check, check or sample to use, and dosage type to
        /// execution frequency, which then leads to m_chkNEWCHARGETYPE_INT.
        /// </summary>
        private void m_ctlORDERCATEID_CHR_FocusNextControl(object sender, EventArgs e)
        {
            this.cboIsDedicated.Focus();
        }

        private void m_txtLISAPPLYUNITID_FocusNextControl(object sender, EventArgs e)
        {
            this.m_txtSample.Focus();
        }

        private void m_txtAPPLYTYPEID_FocusNextControl(object sender, EventArgs e)
        {
            this.m_txtCheck.Focus();
        }

        private void m_txtCheck_FocusNextControl(object sender, EventArgs e)
        {
            this.m_txtUse.Focus();
        }

        private void m_txtSample_FocusNextControl(object sender, EventArgs e)
        {
            this.m_txtUse.Focus();
        }

        private void m_txtDosageType_FocusNextControl(object sender, EventArgs e)
        {
                this.m_txtExecuteFreq.Focus();
        }


        private void m_txtExecuteFreq_FocusNextControl(object sender, EventArgs e)
        {
            this.m_chkNEWCHARGETYPE_INT.Focus();
        }
        #region 医嘱大类监听
        private void m_ctlORDERCATEID_CHR_TextChanged(object sender, EventArgs e)
        {
            /////文字医嘱---检查类型、检测类型、样本类型灰色无法选择
            if (m_ctlORDERCATEID_CHR.SelectedText == "文字医嘱")
            {
                // Check, apply unit and sample are cleared and disabled; m_txtAPPLYTYPEID is
                // cleared but stays enabled.
                m_txtCheck.Enabled = false;
                m_txtCheck.SelectedText = "";
                m_txtCheck.SelectedValue = "";

                m_txtAPPLYTYPEID.SelectedText = "";
                m_txtAPPLYTYPEID.SelectedValue = "";

                m_txtLISAPPLYUNITID.Enabled = false;
                m_txtLISAPPLYUNITID.SelectedText = "";
                m_txtLISAPPLYUNITID.SelectedValue = "";

                m_txtSample.Enabled = false;
                m_txtSample.SelectedText = "";
                m_txtSample.SelectedValue = "";

            }
            else
            {
                // Any other category re-enables all four fields but does not restore values
                // cleared earlier.
                m_txtCheck.Enabled = true;
                m_txtLISAPPLYUNITID.Enabled = true;
                m_txtSample.Enabled = true;
                m_txtAPPLYTYPEID.Enabled = true;

            }
        }
        #endregion

        private void btnKZSX_Click(object sender, EventArgs e)
        {
            ((clsCtl_Orderdic)this.objController).m_mthOpenTableColumnExtend();
        }

        /// <summary>
        /// Draws a 1-pixel solid border in panelBorderColor on all four sides of the panel's client
        /// area; the paint handlers for panel1 to panel3 repeat this for their own panels.
        /// </summary>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.panel4.ClientRectangle, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid);
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.panel3.ClientRectangle, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid);
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.panel2.ClientRectangle, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.panel1.ClientRectangle, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid, panelBorderColor, 1, ButtonBorderStyle.Solid,
                                    panelBorderColor, 1, ButtonBorderStyle.Solid);
        }
        // 释放所有资源。
        protected override void Dispose(bool disposing)
        {
            // Disposal is left entirely to the base class here.
            base.Dispose(disposing);
        }
    }
}
