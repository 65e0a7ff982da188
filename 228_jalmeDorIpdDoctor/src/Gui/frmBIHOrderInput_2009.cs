/*
 * Handles clicks, keys and menu actions of an order-entry form, including switching which view
 * fills the shared side panel pnSel, starting a sub-order under an existing order, showing
 * medicine info, and copying grouped orders. The side-panel handlers share one pattern. Each hides
 * the other embedded views (fo, fl, f2, m_lsvToolTip, m_gpbExeDept, m_frmStorageSetting), docks
 * its own view into pnSel as a borderless non-top-level form or control, and widens the label's
 * grandparent to the label width plus 450. The copy path starts at the context menu and passes
 * through GetTheSelectItemWithSon, which expands each selected row to every copyable order sharing
 * its recipe number. It ends at m_objDomain, which adds the copies and reloads the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.Doctor.Gui.Control;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using PinkieControls;
using jalmeDor.Ums.Interface;
using jalmeDor.Ipd.Patient.Gui;

namespace jalmeDor.Ipd.Doctor.Gui
{	
	public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        private void lblBoard_Click(object sender, EventArgs e)
        {
            // Clearing this flag makes the next lbePriceInfo_Click call m_dtvOrder_CellMouseClick
            // again before the price list is shown.
            m_IsDisPlayToolTip = false;
            // Nothing happens when fo is already showing, so repeated clicks do not re-embed it.
            if (!fo.Visible)
            {
                
                lblBoard.IsSelect = true;
                fl.Hide();
                if (f2 != null)
                    f2.Hide();
                m_lsvToolTip.Hide();
                m_gpbExeDept.Hide();
                // The storage-settings form runs m_mthCheckSettingChange before it is hidden, so
                // leaving that view goes through the same check in every side-panel handler.
                m_frmStorageSetting.m_mthCheckSettingChange();

                m_frmStorageSetting.Hide();

                // fo is given this form as its frmParent, reached through panel4's parent.
                fo.frmParent = (frmBIHOrderInput)this.panel4.Parent;
                fo.TopLevel = false;
                fo.FormBorderStyle = FormBorderStyle.None;
                fo.Parent = this.pnSel;
                fo.Visible = true;
                fo.Dock = DockStyle.Fill;
                fo.Show();
                this.pnSel.Show();
                // The tab strip is widened to the label width plus 450 so the docked view has room
                // beside the labels.
                lblLeft.Parent.Parent.Width = lblLeft.Width + 450;

            }
        }

        private void pnTabs_Leave(object sender, EventArgs e)
        {
            // Leaving the tab strip is handled the same way as clicking lblLeft, with null sender
            // and arguments.
            lblLeft_Click(null, null);
        }

        private void pnSel_Leave(object sender, EventArgs e)
        {
            lblLeft_Click(null, null);
        }

        private void pnSel_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.X < pnSel.Location.X) && (e.Y < pnSel.Location.Y) && (e.X > pnSel.Location.X + pnSel.Size.Width) && (e.Y > pnSel.Location.Y + pnSel.Size.Height))
            {
                lblLeft_Click(null, null);
            }            
        }       

        private void m_cmdSub_Click(object sender, EventArgs e)
        {
            // Both guards return 0 to stop the sub-order, for example when no patient or no order
            // is available.
            if (m_ConfirmPatient() == 0)
                return;

            if (m_ConfirmHaveOrder() == 0)
                return;

            // The row cursor is the list's current row, whose order is checked and becomes the parent;
            // with no current row and no current order, the order on the last grid row is used.
            m_intCurrentRow = m_dtvOrder.CurrentRow == null ? -1 : m_dtvOrder.CurrentRow.Index;
            if (m_intCurrentRow >= 0)
                m_objCurrentOrder = (ValueObject.clsBIHOrder)m_dtvOrder.Rows[m_intCurrentRow].Tag;
            if (m_objCurrentOrder == null)
                m_objCurrentOrder = (ValueObject.clsBIHOrder)m_dtvOrder.Rows[m_dtvOrder.RowCount - 1].Tag;

            // Only orders with status 0 or 7 can take a sub-order; any other status stops here
            // with a message.
            if (m_objCurrentOrder.m_intStatus != 0 && m_objCurrentOrder.m_intStatus != 7)
            {
                m_mthShowMessage("只能对新开的医嘱进行子医嘱操作!");
                return;
            }

            // The order must have been created by the logged-in employee, compared by employee ID.
            if (m_objCurrentOrder.m_strCreatorID != base.LoginInfo.m_strEmpID)
            {
                m_mthShowMessage("只能对自己新开的医嘱进行子医嘱操作!");
                return;
            }

            m_ctlOrderDetail.IsSubOrder = true;            

            // The parent is the order checked above, kept before m_objCurrentOrder is replaced by a
            // blank order.
            ValueObject.clsBIHOrder m = m_objCurrentOrder;

            m_ctlOrderDetail.IsSubOrder = true;
            m_ctlOrderDetail.ParentOrder = m;

            // The sub-order starts as a blank order and takes from the parent the fields that
            // group it: execute type, recipe number, dosage type, frequency, sample, part and
            // patient.
            m_objCurrentOrder = new clsBIHOrder();
            m_objCurrentOrder.m_intExecuteType = m.m_intExecuteType;
            m_objCurrentOrder.m_intRecipenNo = m.m_intRecipenNo;
            m_objCurrentOrder.m_strDosetypeID = m.m_strDosetypeID;
            // Nesting stays one level deep. If the chosen order is itself a child with parent ID
            // P1, the new order also gets P1; if its parent ID is blank, its own order ID and name
            // become the parent.
            if (m.m_strParentID.Trim() != "")
            {
                m_objCurrentOrder.m_strParentID = m.m_strParentID;
                m_objCurrentOrder.m_strParentName = m.m_strParentName;
            }
            else
            {
                m_objCurrentOrder.m_strParentID = m.m_strOrderID;
                m_objCurrentOrder.m_strParentName = m.m_strName;
            }
            m_objCurrentOrder.m_strDosetypeName = m.m_strDosetypeName;
            m_objCurrentOrder.m_strExecFreqID = m.m_strExecFreqID;
            m_objCurrentOrder.m_strExecFreqName = m.m_strExecFreqName;
            m_objCurrentOrder.m_strSAMPLEName_VCHR = m.m_strSAMPLEName_VCHR.ToString().Trim();
            m_objCurrentOrder.m_strSAMPLEID_VCHR = m.m_strSAMPLEID_VCHR.ToString().Trim();
            m_objCurrentOrder.m_strPARTNAME_VCHR = m.m_strPARTNAME_VCHR.ToString().Trim();
            m_objCurrentOrder.m_strPARTID_VCHR = m.m_strPARTID_VCHR.ToString().Trim();
            m_objCurrentOrder.m_strPatientID = m.m_strPatientID;

            // The execute-type handler is invoked directly with null arguments so the detail
            // control reacts to the copied execute type.
            m_ctlOrderDetail.m_cboExecuteType_SelectedIndexChanged(null, null);

            m_mthShowCurrentOrder(m_objCurrentOrder);
            // Frequency and dosage type are inherited from the parent, so their boxes are disabled
            // and greyed, while the order name is enabled and focused for input.
            m_ctlOrderDetail.m_txtExecuteFreq.Enabled = false;
            m_ctlOrderDetail.m_txtExecuteFreq.BackColor = SystemColors.Control;
            m_ctlOrderDetail.m_txtDosageType.Enabled = false;
            m_ctlOrderDetail.m_txtDosageType.BackColor = SystemColors.Control;
            m_ctlOrderDetail.m_mthSetDoctor(m_objCurrentDoctor.m_strDoctorID, m_objCurrentDoctor.m_strDoctorName);

            this.m_ctlOrderDetail.m_txtOrderName.Enabled = true;
            this.m_ctlOrderDetail.m_txtOrderName.BackColor = Color.White;

            m_ctlOrderDetail.m_txtOrderName.Focus();

            // Until the sub-order is saved, only Save is available; Delete, Blank Out, Stop and
            // Sub are disabled.
            m_cmdSave.Enabled = true;
            m_cmdDelete.Enabled = false;
            m_cmdBlankOut.Enabled = false;
            m_cmdStop.Enabled = false;
            m_cmdSub.Enabled = false;
        }

        private void lbePriceInfo_Click(object sender, EventArgs e)
		{

            // Runs only when the price list is hidden, so a second click while it is showing does
            // nothing.
            if (!this.m_lsvToolTip.Visible)
			{
                // Layout is suspended while children of pnSel are hidden and added, then resumed
                // once at the end.
                this.pnSel.SuspendLayout();
                // The grid click handler runs only once per showing; lblBoard_Click clears the
                // flag so it runs again next time.
                if (!m_IsDisPlayToolTip)
			    {
				    m_IsDisPlayToolTip = true;
				    m_dtvOrder_CellMouseClick(null,null);
			    }
                this.lbePriceInfo.IsSelect = true;
                m_frmStorageSetting.m_mthCheckSettingChange();
                // Every control already in pnSel is hidden first, so only the price list is
                // brought forward.
                foreach (System.Windows.Forms.Control temp in pnSel.Controls)
                {
                    temp.Visible = false;
                }
                if (f2 != null)
                {
                    f2.Hide();
                }

                this.pnSel.Controls.Add(m_lsvToolTip);
                this.m_lsvToolTip.Dock = DockStyle.Fill;
                this.m_lsvToolTip.Show();
                this.m_lsvToolTip.BringToFront();
                this.pnSel.Controls.Add(m_gpbExeDept);
                this.pnSel.Show();
                lbePriceInfo.Parent.Parent.Width = lbePriceInfo.Width + 450;
                this.pnSel.ResumeLayout();
			}
		}

        public void lblStorageSetting_Click(object sender, EventArgs e)
        {
            // Created lazily on first use. For MilaNix the form is rebuilt on every opening and
            // shown with the area ID from the patient panel's area Tag.
            if (this.m_frmStorageSetting == null)
            {
                this.m_frmStorageSetting = new frmStorageSetting(0, this);
            }
            // Only acts when the settings form is hidden; the other embedded views are then hidden
            // before it is docked into pnSel.
            if (!this.m_frmStorageSetting.Visible)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.MilaNix)
                {
                    m_frmStorageSetting = new frmStorageSetting(0, this);
                }
                this.lblStorageSetting.IsSelect = true;
                fl.Hide();
                m_lsvToolTip.Hide();
                m_gpbExeDept.Hide();
                fo.Hide();
                if (f2 != null)
                {
                    f2.Hide();
                }
                m_frmStorageSetting.TopLevel = false;
                m_frmStorageSetting.FormBorderStyle = FormBorderStyle.None;
                m_frmStorageSetting.Parent = this.pnSel;
                m_frmStorageSetting.Visible = true;
                m_frmStorageSetting.Dock = DockStyle.Fill;
                if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.MilaNix)
                {
                    // Show_HY takes the area ID read from the patient panel's area box Tag, cast
                    // to clsBIHArea.
                    m_frmStorageSetting.Show_HY((m_ctlPatient.m_txtArea.Tag as ValueObject.clsBIHArea).m_strAreaID);
                }
                else
                {
                    m_frmStorageSetting.Show();
                }

                pnSel.Show();
                lblStorageSetting.Parent.Parent.Width = lblStorageSetting.Width + 450;
            }
        }

        
        
        private void m_lsvToolTip_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; other keys fall through unchanged.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    {
                        // The selected item's Tag holds a clsChargeForDisplay whose charge ID is
                        // used to load the medicine text, which is shown in a modal dialog and
                        // disposed when it closes.
                        if (m_lsvToolTip.SelectedItems.Count > 0)
                        {
                            string strContent;
                            new clsDcl_InputOrder().m_mthGetMedicineInfo((m_lsvToolTip.SelectedItems[0].Tag as clsChargeForDisplay).m_strChargeID, out strContent);
                            frmShowMedicineInfo frm = new frmShowMedicineInfo(strContent);
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        break;
                    }
            }

        }

        /// <summary>
        /// 医嘱录入预检查
        /// </summary>
        /// <returns></returns>
        public bool m_OrderInputPreCheck()
        {
            // The check only requires a selected patient; on failure it shows a message, moves
            // focus to the patient control and returns false.
            if (m_ctlPatient.m_objPatient == null)
            {
                m_mthShowMessage("请先指定病人!");
                m_ctlPatient.Focus();
                return false;
            }
          
            return true;

        }

        private void panel2_Click(object sender, EventArgs e)
        {
            // Clicking panel2 or alertLight1 toggles panel3 between shown and hidden.
            if (this.panel3.Visible)
            { this.panel3.Visible = false; }
            else
            { this.panel3.Visible = true; }
        }

        private void alertLight1_Click(object sender, EventArgs e)
        {
            if (this.panel3.Visible)
            { this.panel3.Visible = false; }
            else
            { this.panel3.Visible = true; }
        }

        private void m_mnuCopyBihOrder_Click(object sender, EventArgs e)
        {
            // A selected grid row is required; with none, a message box is shown and nothing is
            // copied.
            if (this.m_dtvOrder.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string [] strIds;
            ArrayList AL = this.GetTheSelectItemWithSon();
            // The copies, with group flags already set, are added as new orders in one call, and
            // the list is then reloaded so they appear.
            m_objDomain.m_lngAddNewOrderByGroup(out strIds, AL);
           

            m_objDomain.m_mthLoadOrderList();
        }
        /// <summary>
        /// Collects a new-order copy of every copyable order that shares a recipe number with any
        /// selected row, in selected-row order and then grid order.
        /// </summary>
        internal ArrayList GetTheSelectItemWithSon()
        {
            ArrayList test = new ArrayList();
            ArrayList children = new ArrayList();
            int RecipeNo = -1;
            for (int i = 0; i < this.m_dtvOrder.Rows.Count; i++)
            {
                // For each selected row, the whole grid is scanned for orders with that row's
                // recipe number.
                if (this.m_dtvOrder.Rows[i].Selected)
                {
                    RecipeNo = ((this.m_dtvOrder.Rows[i].Tag) as clsBIHOrder).m_intRecipenNo;
                    int count = 0;
                    while (count < this.m_dtvOrder.Rows.Count)
                    {
                        clsBIHOrder tmp = (clsBIHOrder)(this.m_dtvOrder.Rows[count].Tag);
                        // m_intISClinical is reset to 0 on each scanned row's order object,
                        // whether or not that order is copied.
                        tmp.m_intISClinical = 0;
                        if (!this.CanCopyToGroup(tmp))
                        {
                           
                        }
                        else
                        {
                            if (m_blnCmrFlag == false)
                            {
                                // When m_blnCmrFlag is false, orders whose category ID is "17" are
                                // never copied.
                                if (tmp.m_strOrderDicCateID == "17")
                                {
                                    count++;
                                    continue;
                                }
                            }

                            if (RecipeNo == tmp.m_intRecipenNo)
                            {
                                // The list of order IDs stops duplicates: if rows A and B are both
                                // selected in recipe 5 with C, the first scan copies A, B and C,
                                // and the second scan adds nothing.
                                if (test.Contains(tmp.m_strOrderID))
                                {
                                    count++;
                                    continue;
                                }
                                else
                                {
                                    children.Add(this.CopyNewOrder(tmp));
                                    test.Add(tmp.m_strOrderID);
                                }
                            }
                        }
                        count = count + 1;
                    }
                }
            }
            // Second pass: the first copy of each run of adjacent copies sharing a recipe number
            // is flagged with m_intIFPARENTID_INT = 1.
            if (children.Count > 0)
            {
                ArrayList RecipeChildren = new ArrayList();

                int j = 0;
                while (j < children.Count)
                {
                    // SetTheCurrentOrder is called on every copy, including ones skipped by the
                    // flag check below.
                    this.SetTheCurrentOrder((clsBIHOrder)children[j]);
                    if (j < children.Count - 1)
                    {
                        // Each recipe number is flagged once. For recipe numbers [5, 5, 5, 8],
                        // index 0 is flagged; indexes 1 and 2 are skipped because 5 is recorded;
                        // index 3 is the last copy and is never checked, so a lone order is not
                        // flagged.
                        if (RecipeChildren.Contains(((clsBIHOrder)children[j]).m_intRecipenNo))
                        {
                            j++;
                            continue;
                        }
                        else
                        {
                            if (((clsBIHOrder)children[j]).m_intRecipenNo == ((clsBIHOrder)children[j + 1]).m_intRecipenNo)
                            {
                                ((clsBIHOrder)children[j]).m_intIFPARENTID_INT = 1;
                                RecipeChildren.Add(((clsBIHOrder)children[j]).m_intRecipenNo);
                            }
                        }
                    }
                    j++;
                }
            }
            return children;
        }

        /// <summary>
        /// Same gathering and flagging as GetTheSelectItemWithSon, with three differences: copies
        /// come from CopyStopOrder, m_intISClinical is left unchanged, and the category "17" filter
        /// does not apply.
        /// </summary>
        internal ArrayList GetTheSelectItemWithSonBYStop()
        {
            ArrayList test = new ArrayList();
            ArrayList children = new ArrayList();
            int RecipeNo = -1;
            for (int i = 0; i < this.m_dtvOrder.Rows.Count; i++)
            {
                if (this.m_dtvOrder.Rows[i].Selected)
                {
                    RecipeNo = ((this.m_dtvOrder.Rows[i].Tag) as clsBIHOrder).m_intRecipenNo;
                    int count = 0;
                    while (count < this.m_dtvOrder.Rows.Count)
                    {
                        clsBIHOrder tmp = (clsBIHOrder)(this.m_dtvOrder.Rows[count].Tag);
                        if (!this.CanCopyToGroup(tmp))
                        {
                            
                        }
                        else
                        {
                            if (RecipeNo == tmp.m_intRecipenNo)
                            {
                                if (test.Contains(tmp.m_strOrderID))
                                {
                                    count++;
                                    continue;
                                }
                                else
                                {
                                    children.Add(this.CopyStopOrder(tmp));
                                    test.Add(tmp.m_strOrderID);
                                }
                            }
                        }
                        count = count + 1;
                    }
                }
            }
            if (children.Count > 0)
            {
                ArrayList RecipeChildren = new ArrayList();

                int j = 0;
                while (j < children.Count)
                {
                    // As in the copy path, SetTheCurrentOrder runs for each copy before the
                    // recipe-number grouping check.
                    this.SetTheCurrentOrder((clsBIHOrder)children[j]);
                    if (j < children.Count - 1)
                    {
                        if (RecipeChildren.Contains(((clsBIHOrder)children[j]).m_intRecipenNo))
                        {
                            j++;
                            continue;
                        }
                        else
                        {
                            // A copy is flagged only when the next copy has the same recipe
                            // number, so the flag marks the first order of each group.
                            if (((clsBIHOrder)children[j]).m_intRecipenNo == ((clsBIHOrder)children[j + 1]).m_intRecipenNo)
                            {
                                ((clsBIHOrder)children[j]).m_intIFPARENTID_INT = 1;
                                RecipeChildren.Add(((clsBIHOrder)children[j]).m_intRecipenNo);
                            }
                        }
                    }
                    j++;
                }
            }
            return children;
        }//GetTheSelectItemWithSonByStop()
	}
}
