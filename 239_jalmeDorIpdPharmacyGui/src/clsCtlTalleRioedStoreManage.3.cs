/*
 * Builds and drives the bottle-mark and pending-dispensing views of this controller. Tree leaves
 * group undispensed rows by timestamp and bill number. Each leaf's Tag is a filter that
 * m_mthQueryPutMedDetailInfoByNurserUnitid later applies to the detail DataView. Two sets of nine
 * ControlBottleMark controls are placed into two flow panels. Only the first set is wired for
 * arrow-key navigation between lot-number boxes and for cut-flag changes, which are written back
 * into m_objMainBottleMarkList. The boxes' Tag and AccessibleName values must be set before
 * KeyDown fires, because the handler relies on both.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;
namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// Adds one blue child under ChildNode for each distinct execution timestamp in the view,
        /// but only if the bill number for that row still has rows with isput_int=0. It may also
        /// append the row's requiretime_vchr to ChildNode.Parent.Text. ChildNode.Tag must already
        /// hold a valid RowFilter expression, and ChildNode must have a parent.
        /// </summary>
        private void m_mthLoadLeafNode(DataView dv, TreeNode ChildNode)
        {
            // Clears any filter left on the view so the loop and the snapshot below see every row.
            // The view passed in keeps this filter and the new sort after the method returns.
            dv.RowFilter = "1=1";
            TreeNode tnItem = null;
            dv.Sort = "nurserexecorder_dat";
            // Takes a snapshot in the same time order, so each leaf's Tag can be tested with
            // DataTable.Select without touching the view's filter.
            DataTable dtUnput = dv.ToTable();
            DataRow[] _DataRow = null;
            string strTime = string.Empty;
            // Rows are sorted by nurserexecorder_dat, so rows with equal timestamps sit next to
            // each other, and the check against the previous node below is enough to skip them.
            for (int i = 0; i < dv.Count; i++)
            {
                // The "yyyy-MM-dd HH:mm:ss" pattern always gives 19 characters, which is the
                // length the Substring(0, 19) comparison below depends on.
                strTime = Convert.ToDateTime(dv[i]["nurserexecorder_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                if (i == 0)
                {
                    tnItem = new TreeNode(strTime, 16, 14);
                    // The Tag combines the parent's filter with this row's bill number, for
                    // example "<parent filter> and putmedbillno='B1'". The detail query later uses
                    // it as the RowFilter for this leaf.
                    tnItem.Tag = ChildNode.Tag.ToString() + " and putmedbillno='" + dv[i]["putmedbillno"].ToString() + "'";
                    // Counts rows of this bill that are not yet dispensed. The extra condition is
                    // used only for this test and is not stored in the Tag.
                    _DataRow = dtUnput.Select(tnItem.Tag.ToString() + " and isput_int=0");
                    // When nothing is pending, the node is not added, but tnItem still holds it.
                    // Later rows with the same timestamp are then skipped by the check in the else
                    // branch.
                    if (_DataRow.Length == 0) continue;
                    tnItem.ForeColor = Color.Blue;
                    ChildNode.Nodes.Add(tnItem);

                    // Only when the viewer's store type is "1" is the requirement time added to
                    // the grandparent label.
                    if (m_objViewer.m_strMedStoreType == "1")
                    {
                        // Skips empty values, the literal "默认" and values already contained in the
                        // label, so each time is appended at most once. For example, "Ward 3" plus
                        // a row with "08:00" becomes "Ward 3 [08:00]". The Split(' ')[0] calls in
                        // the detail query strip this suffix again.
                        if (dv[i]["requiretime_vchr"].ToString() != string.Empty && dv[i]["requiretime_vchr"].ToString().Trim() != "默认" && !ChildNode.Parent.Text.Contains(dv[i]["requiretime_vchr"].ToString()))
                        {
                            ChildNode.Parent.Text += string.Format(" [{0}]", dv[i]["requiretime_vchr"].ToString());
                        }
                    }
                }
                else
                {
                    // The time comes from the last node created, whether or not it was added. For
                    // example, if three rows share one timestamp, only the first is checked for
                    // pending rows and used to build a node.
                    if (tnItem.Text.Substring(0, 19) == strTime) continue;
                    tnItem = new TreeNode(strTime, 16, 14);
                    tnItem.Tag = ChildNode.Tag.ToString() + " and putmedbillno='" + dv[i]["putmedbillno"].ToString() + "'";
                    _DataRow = dtUnput.Select(tnItem.Tag.ToString() + " and isput_int=0");
                    if (_DataRow.Length == 0) continue;
                    tnItem.ForeColor = Color.Blue;
                    ChildNode.Nodes.Add(tnItem);

                    if (m_objViewer.m_strMedStoreType == "1")
                    {
                        if (dv[i]["requiretime_vchr"].ToString() != string.Empty && dv[i]["requiretime_vchr"].ToString().Trim() != "默认" && !ChildNode.Parent.Text.Contains(dv[i]["requiretime_vchr"].ToString()))
                        {
                            ChildNode.Parent.Text += string.Format(" [{0}]", dv[i]["requiretime_vchr"].ToString());
                        }
                    }
                }
            }
        }
         
        /// <summary>
        /// Hides the first set, places both sets into their panels, sizes them, and wires keyboard
        /// and cut-flag handlers on the first set only. Every call adds the controls again and
        /// subscribes the handlers again, so a second call would fire each handler twice.
        /// </summary>
        internal void m_mthInitialBottleMarkControl()
        {
            // The first nine marks start hidden. They stay hidden until other code calls
            // m_mthSetVisible or sets Visible on each mark.
            m_mthSetVisible(false);

            //添加输液标签
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkA);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkB);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkC);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkD);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkE);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkF);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkG);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkH);
            m_objViewer.flowLayoutPanel.Controls.Add(ctlBottleMarkI);

            m_mthSetVisible1(false);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkA1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkB1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkC1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkD1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkE1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkF1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkG1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkH1);
            m_objViewer.flowLayoutPanel2.Controls.Add(ctlBottleMarkI1);

            // The cast in foreach throws InvalidCastException if either panel holds any control
            // that is not a ControlBottleMark.
            foreach (ControlBottleMark ctl in m_objViewer.flowLayoutPanel.Controls)
            {
                ctl.Width = 320;
                ctl.Height = 255;
            }
            // Only the second panel's marks show the reprint check box. The first panel leaves
            // that box as it was.
            foreach (ControlBottleMark ctl in m_objViewer.flowLayoutPanel2.Controls)
            {
                ctl.m_chkReprint.Visible = true;
                ctl.Width = 320;
                ctl.Height = 255;
            }

            // Links each lot-number box to its owning mark so that ctlBottleMark_KeyDown can find
            // the mark from the event's sender.
            ctlBottleMarkA.m_lblLotNo.Tag = ctlBottleMarkA;
            ctlBottleMarkB.m_lblLotNo.Tag = ctlBottleMarkB;
            ctlBottleMarkC.m_lblLotNo.Tag = ctlBottleMarkC;
            ctlBottleMarkD.m_lblLotNo.Tag = ctlBottleMarkD;
            ctlBottleMarkE.m_lblLotNo.Tag = ctlBottleMarkE;
            ctlBottleMarkF.m_lblLotNo.Tag = ctlBottleMarkF;
            ctlBottleMarkG.m_lblLotNo.Tag = ctlBottleMarkG;
            ctlBottleMarkH.m_lblLotNo.Tag = ctlBottleMarkH;
            ctlBottleMarkI.m_lblLotNo.Tag = ctlBottleMarkI;

            // These strings are the case labels in ctlBottleMark_KeyDown. Renaming one without
            // changing the switch breaks arrow navigation for that mark.
            ctlBottleMarkA.AccessibleName = "ctlBottleMarkA";
            ctlBottleMarkB.AccessibleName = "ctlBottleMarkB";
            ctlBottleMarkC.AccessibleName = "ctlBottleMarkC";
            ctlBottleMarkD.AccessibleName = "ctlBottleMarkD";
            ctlBottleMarkE.AccessibleName = "ctlBottleMarkE";
            ctlBottleMarkF.AccessibleName = "ctlBottleMarkF";
            ctlBottleMarkG.AccessibleName = "ctlBottleMarkG";
            ctlBottleMarkH.AccessibleName = "ctlBottleMarkH";
            ctlBottleMarkI.AccessibleName = "ctlBottleMarkI";

            //键盘
            ctlBottleMarkA.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkB.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkC.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkD.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkE.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkF.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkG.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkH.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;
            ctlBottleMarkI.m_lblLotNo.KeyDown += ctlBottleMark_KeyDown;

            // Cut-flag changes from any of the nine first-set marks go to one shared handler. The
            // A1–I1 marks get neither this event nor the KeyDown handler.
            ctlBottleMarkA.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkB.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkC.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkD.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkE.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkF.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkG.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkH.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);
            ctlBottleMarkI.evtRemoveOrder += new RemoveOrder(ctlBottleMark_evtRemoveOrder);

            // The cut-flag label is shown only on the first set of marks.
            ctlBottleMarkA.lblCutFlag.Visible = true;
            ctlBottleMarkB.lblCutFlag.Visible = true;
            ctlBottleMarkC.lblCutFlag.Visible = true;
            ctlBottleMarkD.lblCutFlag.Visible = true;
            ctlBottleMarkE.lblCutFlag.Visible = true;
            ctlBottleMarkF.lblCutFlag.Visible = true;
            ctlBottleMarkG.lblCutFlag.Visible = true;
            ctlBottleMarkH.lblCutFlag.Visible = true;
            ctlBottleMarkI.lblCutFlag.Visible = true;
        }

        /// <summary>
        /// Records a cut-flag change for one group of one registration in the shared bottle-mark
        /// list. It then pushes the same flag to all nine first-set marks, so every mark showing
        /// that group stays in step.
        /// </summary>
        private void ctlBottleMark_evtRemoveOrder(string strRegisterID, string strGroupID, bool blnCheckflag)
        {
            this.m_objViewer.Cursor = Cursors.WaitCursor;

            // With a null or empty list, nothing is updated and the cursor just switches to wait
            // and back.
            if (m_objMainBottleMarkList != null && m_objMainBottleMarkList.Count > 0)
            {
                foreach (clsMainBottleMarkVo objMainBottleMarkVo in m_objMainBottleMarkList)
                {
                    // The registration id is read from the first bottle mark only, so each
                    // objBottleMarkList must hold at least one entry, or indexing [0] throws.
                    if (objMainBottleMarkVo.objBottleMarkList[0].m_strRegisterid == strRegisterID)
                    {
                        foreach (clsBottleMarkVo objBottleMarkVo in objMainBottleMarkVo.objBottleMarkList)
                        {
                            // Every bottle mark with a matching group id gets the flag, not only
                            // the first match.
                            if (objBottleMarkVo.m_strGroupid == strGroupID)
                            {
                                objBottleMarkVo.m_blnCutFlag = blnCheckflag;
                            }
                        }
                    }
                }

                // All nine controls are called whatever they currently show; each one is passed
                // strGroupID.
                ctlBottleMarkA.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkB.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkC.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkD.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkE.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkF.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkG.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkH.m_mthSetCutFlag(blnCheckflag, strGroupID);
                ctlBottleMarkI.m_mthSetCutFlag(blnCheckflag, strGroupID);
            }

            this.m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Moves the cursor between lot-number boxes with the arrow keys. At the edge of the
        /// visible set it moves the binding navigator to the next or previous item and puts the
        /// cursor back in mark A. The sender must be a TextBox whose Tag is a ControlBottleMark, as
        /// set in m_mthInitialBottleMarkControl; otherwise txt or ctr is null and the switch
        /// throws.
        /// </summary>
        private void ctlBottleMark_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt = sender as TextBox;
            ControlBottleMark ctr = txt.Tag as ControlBottleMark;

            //向下
            if (e.KeyValue.ToString() == "40")
            {

                switch (ctr.AccessibleName)
                {
                    case "ctlBottleMarkA":
                        if (ctlBottleMarkB.Visible)
                        {
                            // Sending TAB relies on the form's tab order to move the cursor from
                            // this lot-number box to the next mark's box.
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            // The next mark is hidden, so this is the last mark shown. Clicking
                            // the navigator's next button advances the record, and mark A's text
                            // is selected so it can be typed over.
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkB":
                        if (ctlBottleMarkC.Visible)
                        {

                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkC":
                        if (ctlBottleMarkD.Visible)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkD":
                        if (ctlBottleMarkE.Visible)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkE":
                        if (ctlBottleMarkF.Visible)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkF":
                        if (ctlBottleMarkG.Visible)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkG":
                        if (ctlBottleMarkH.Visible)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkH":
                        if (ctlBottleMarkI.Visible)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkI":
                        {
                            m_objViewer.bindingNavigatorMoveNextItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;

                }
            }
            //向上
            else if (e.KeyValue.ToString() == "38")
            {
                // Key value 38 is the Up arrow key. Each case moves the cursor straight to the
                // previous mark instead of sending keys, so the tab order plays no part here.
                switch (ctr.AccessibleName)
                {
                    case "ctlBottleMarkA":
                        // Mark A has no predecessor, so Up always moves to the previous navigator
                        // item. The cursor goes to A without selecting its text.
                        m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                        ctlBottleMarkA.m_lblLotNo.Focus();
                        break;
                    case "ctlBottleMarkB":
                        // If the previous mark is hidden, Up falls back to the previous navigator
                        // item. In the D and H cases this fallback also leaves A's text
                        // unselected.
                        if (ctlBottleMarkA.Visible)
                        {
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkC":
                        if (ctlBottleMarkB.Visible)
                        {
                            ctlBottleMarkB.m_lblLotNo.Focus();
                            ctlBottleMarkB.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkD":
                        if (ctlBottleMarkC.Visible)
                        {
                            ctlBottleMarkC.m_lblLotNo.Focus();
                            ctlBottleMarkC.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                        }
                        break;
                    case "ctlBottleMarkE":
                        if (ctlBottleMarkD.Visible)
                        {
                            ctlBottleMarkD.m_lblLotNo.Focus();
                            ctlBottleMarkD.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkF":
                        if (ctlBottleMarkE.Visible)
                        {
                            ctlBottleMarkE.m_lblLotNo.Focus();
                            ctlBottleMarkE.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkG":
                        if (ctlBottleMarkF.Visible)
                        {
                            ctlBottleMarkF.m_lblLotNo.Focus();
                            ctlBottleMarkF.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;
                    case "ctlBottleMarkH":
                        if (ctlBottleMarkG.Visible)
                        {
                            ctlBottleMarkG.m_lblLotNo.Focus();
                            ctlBottleMarkG.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                        }
                        break;
                    case "ctlBottleMarkI":
                        if (ctlBottleMarkH.Visible)
                        {
                            ctlBottleMarkH.m_lblLotNo.Focus();
                            ctlBottleMarkH.m_lblLotNo.SelectAll();
                        }
                        else
                        {
                            m_objViewer.bindingNavigatorMovePreviousItem.PerformClick();
                            ctlBottleMarkA.m_lblLotNo.Focus();
                            ctlBottleMarkA.m_lblLotNo.SelectAll();
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Shows or hides all nine first-set marks together.
        /// </summary>
        private void m_mthSetVisible(bool m_blnTrueOrFalse)
        {
            ctlBottleMarkA.Visible = m_blnTrueOrFalse;
            ctlBottleMarkB.Visible = m_blnTrueOrFalse;
            ctlBottleMarkC.Visible = m_blnTrueOrFalse;
            ctlBottleMarkD.Visible = m_blnTrueOrFalse;
            ctlBottleMarkE.Visible = m_blnTrueOrFalse;
            ctlBottleMarkF.Visible = m_blnTrueOrFalse;
            ctlBottleMarkG.Visible = m_blnTrueOrFalse;
            ctlBottleMarkH.Visible = m_blnTrueOrFalse;
            ctlBottleMarkI.Visible = m_blnTrueOrFalse;

        }
        /// <summary>
        /// Same as m_mthSetVisible, for the A1–I1 marks in the second panel.
        /// </summary>
        private void m_mthSetVisible1(bool m_blnTrueOrFalse)
        {
            ctlBottleMarkA1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkB1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkC1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkD1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkE1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkF1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkG1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkH1.Visible = m_blnTrueOrFalse;
            ctlBottleMarkI1.Visible = m_blnTrueOrFalse;

        }

        /// <summary>
        /// 依据护理单元节点获取配药明细
        /// </summary>
        /// <param name="tn">护理单元树的节点</param>
        internal void m_mthQueryPutMedDetailInfoByNurserUnitid(TreeNode tn)
        {
            // The grid is emptied first, so rows from the last selection never mix with the new
            // ones.
            this.m_objViewer.m_dgvUnPutMedDetail.Rows.Clear();
            // The table's shared default view is reused. Its filter and sort carry over between
            // calls unless set again below.
            DataView dv = m_dtUnPutMedDetail.DefaultView;
            //level=0
            if (tn.Name == "Root")
            {
                dv.RowFilter = string.Empty;
                m_objViewer.m_lblSelectedNurseUnit.Text = "全院护理单元";
                m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Name;
                // At the root no filter is applied. m_mthHisInfoPost runs only when system setting
                // "9259" is "1" for the current hjalriria. Below the root it runs for every node
                // that has a Tag.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9259", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    m_mthHisInfoPost(true, null, dv);
                }
            }
            else
            {
                // A non-root node with a null Tag leaves the view's previous filter and sort in
                // place. m_mthHisInfoPost is not called, but the grid is still reloaded below.
                if (tn.Tag != null)
                {
                    // The node's Tag is a RowFilter expression, such as the one m_mthLoadLeafNode
                    // builds by adding a putmedbillno condition to the parent's filter.
                    dv.RowFilter = tn.Tag.ToString();
                    dv.Sort = "code_chr,registerid_chr, recipeno_int,create_dat,orderexectype_int";
                    //level=1
                    if (tn.Parent.Tag == null || tn.Parent.Tag.ToString() == "Root")
                    {
                        // Level 1 means a nurse-unit node. Taking the text before the first space
                        // drops any " [time]" suffixes added by m_mthLoadLeafNode.
                        m_objViewer.m_lblSelectedNurseUnit.Text = tn.Text.Split(' ')[0];
                        m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                        m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Name;
                    }
                    else
                    {
                        //level=2
                        if (tn.Name == "1")
                        {
                            // Level 2 is detected only by the node's Name being "1". The label
                            // still shows the nurse-unit parent's name, and its AccessibleName
                            // always holds the nurse-unit node's Name whatever the level.
                            m_objViewer.m_lblSelectedNurseUnit.Text = tn.Parent.Text.Split(' ')[0];
                            m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                            m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Parent.Name;
                        }
                        else//level=3
                        {
                            // Any other non-root, non-unit node is treated as level 3, and the
                            // unit name is read from the grandparent. A grandparent that is null
                            // would throw here.
                            m_objViewer.m_lblSelectedNurseUnit.Text = tn.Parent.Parent.Text.Split(' ')[0];
                            m_objViewer.m_lblSelectedNurseUnit.Tag = tn.Tag;
                            m_objViewer.m_lblSelectedNurseUnit.AccessibleName = tn.Parent.Parent.Name;
                        }
                    }
                    // Below the root this runs for every node that has a Tag, using the filtered
                    // and sorted view.
                    m_mthHisInfoPost(true, null, dv);
                }
            }
            // Fills the detail grid from the view as it now stands: unfiltered at the root,
            // filtered by the node's Tag below it.
            m_mthLoadUnPutMedDetail(dv,true);
        }
    }

}
