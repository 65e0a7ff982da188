/*
 * Drives the paged display of bottle-mark labels on the pharmacy dispensing screen. When the
 * viewer's navigator moves, the handler reads the 1-based position in m_objViewer.m_txtPosition
 * and picks one group from m_objPutedMainBottleMarkList. It then copies that group's bottle marks
 * into nine fixed label panels, ctlBottleMarkA1 through ctlBottleMarkI1. Panels past the group's
 * size are hidden first, and each used panel is then filled and made visible, so a panel never
 * keeps data from the group shown before. For new marks, the "current/total" order text is written
 * back into the mark object, so the shared list holds that text once a group has been shown.
 */
using System;
using System.Windows.Forms;
using d = System.Drawing;
using op = System.Timers;

using jalmeDor;
using jalmeDor.Med.ValueObject;
using System.Timers;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// clsCtlTalleRioedStoreManage 的摘要说明：中心药房药品取药管理
    /// 调用：临床项目护士站 -> 摆药领药；临床项目护士站 -> 病区摆药任务查询
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Rebuilds the panels for the position typed in the navigator box. An unparsable or
        /// out-of-range position returns before anything is changed, so the panels keep showing the
        /// previous group.
        /// </summary>
        internal void m_mthQNavigatorEventChange(object sender, System.EventArgs e)//前后按钮点击事件
        {
            // Stays 0 only when parsing fails, and that case returns at once, so the value is only
            // used after a successful parse.
            int intPosition = 0;
            //防止强制转换错误
            if (int.TryParse(m_objViewer.m_txtPosition.Text, out intPosition))
            {
                // The box shows a 1-based position but the list is 0-based. For example, text "3"
                // becomes index 2 and selects the third group in m_objPutedMainBottleMarkList.
                intPosition--;
            }
            else
            {
                // Empty or non-numeric text ends the handler here, leaving the navigator Tag and
                // every panel unchanged.
                return;
            }

            // Guards both ends of the list. Text "0" becomes -1, and a number larger than the list
            // count becomes an index past the end; both return here, so every index used below is
            // in range.
            if (intPosition < 0 || intPosition >= m_objPutedMainBottleMarkList.Count)
            {
                return;
            }
            // Row buffer with three cells: medicine name, spec and dosage. A fresh array is built
            // for each grid row added below.
            string[] tmpString = null; ;//药品数据
            // Holds the mark being copied into a panel. Each loop pass assigns it again from the
            // same group, using the pass index.
            clsBottleMarkVo objBottleMark = null;
            // Size of the selected group. It decides which panels the switch hides and how many
            // loop passes fill panels, so both steps agree on where the used panels end.
            int BottleMarkCount = m_objPutedMainBottleMarkList[intPosition].objBottleMarkList.Count;
            if (m_objViewer.m_blnByLot)
                m_objViewer.QNavigator.Tag = System.Math.Ceiling(System.Convert.ToDouble((intPosition) / BottleMarkCount));
            else
                m_objViewer.QNavigator.Tag = m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[0].m_strRegisterid;//为刷新显示 病人状态而设默 [2010-5-28]
            //隐藏多余的控件

            switch (BottleMarkCount)
            {
                // Hides every panel from index BottleMarkCount onward. For example, 3 marks hide
                // D1 to I1, and the loop then fills A1 to C1. A count of 9 or more matches no case
                // and hides nothing.
                case 1:
                    {
                        // One mark uses only A1. B1 to I1 may still show a larger group viewed
                        // earlier, so they are hidden here.
                        ctlBottleMarkB1.Visible = false;
                        ctlBottleMarkC1.Visible = false;
                        ctlBottleMarkD1.Visible = false;
                        ctlBottleMarkE1.Visible = false;
                        ctlBottleMarkF1.Visible = false;
                        ctlBottleMarkG1.Visible = false;
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Two marks fill A1 and B1, so C1 onward are hidden.
                case 2:
                    {
                        ctlBottleMarkC1.Visible = false;
                        ctlBottleMarkD1.Visible = false;
                        ctlBottleMarkE1.Visible = false;
                        ctlBottleMarkF1.Visible = false;
                        ctlBottleMarkG1.Visible = false;
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Three marks fill A1 to C1.
                case 3:
                    {
                        ctlBottleMarkD1.Visible = false;
                        ctlBottleMarkE1.Visible = false;
                        ctlBottleMarkF1.Visible = false;
                        ctlBottleMarkG1.Visible = false;
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Four marks leave E1 to I1 unused.
                case 4:
                    {
                        ctlBottleMarkE1.Visible = false;
                        ctlBottleMarkF1.Visible = false;
                        ctlBottleMarkG1.Visible = false;
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Five marks fill A1 to E1, so only F1 to I1 are hidden.
                case 5:
                    {
                        ctlBottleMarkF1.Visible = false;
                        ctlBottleMarkG1.Visible = false;
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Six marks leave the last three panels, G1 to I1, unused.
                case 6:
                    {
                        ctlBottleMarkG1.Visible = false;
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Seven marks fill A1 to G1.
                case 7:
                    {
                        ctlBottleMarkH1.Visible = false;
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
                // Eight marks fill A1 to H1, so only I1 is left over.
                case 8:
                    {
                        ctlBottleMarkI1.Visible = false;
                        break;
                    }
            }
            // Receives the index returned by Rows.Add, so the row just added can be styled. The
            // starting value is never read.
            int i2 = 1;

            // Fills panels in list order: mark 0 goes to A1, mark 1 to B1, and so on up to mark 8
            // in I1. Marks at index 9 or higher match no branch and are not displayed. Panels are
            // never made visible ahead of this loop, so only the panels filled here end up
            // visible.
            for (int i = 0; i < BottleMarkCount; i++)
            {
                if (i == 0)
                {
                    tmpString = new string[3];
                    // Takes the group's first mark. The same index i picks both the mark and the
                    // panel, so panel order follows list order.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    // Stores the mark object on the panel's Tag, so the mark behind a panel can be
                    // got back from the control itself.
                    ctlBottleMarkA1.Tag = objBottleMark;
                    // The reprint box is reset from the mark's own flag on every refill. A tick
                    // made on a panel does not carry over to the next group shown in that panel.
                    ctlBottleMarkA1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkA1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    // Patient and order fields are copied into the labels as stored, with no
                    // formatting applied here.
                    ctlBottleMarkA1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkA1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkA1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkA1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkA1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkA1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkA1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkA1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkA1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkA1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkA1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkA1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkA1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkA1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkA1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // Skin-test flag. "0" hides the result label and any other value shows it.
                    // Equals is called on m_strFeel itself, so the field has to be non-null for
                    // this panel to fill.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkA1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        // "1" maps to 阴 (negative) and "2" to 阳 (positive). Any other value that
                        // is not "0" leaves the word empty, so the label shows just the prefix
                        // plus any result text.
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkA1.m_lblFellResult.Visible = true;
                        // Puts a non-empty result in parentheses. Flag "1" with result "x" gives
                        // "皮试:阴(x)", and flag "1" with an empty result gives "皮试:阴".
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkA1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // New marks get a "current/total" label built from m_intCurrentNo and
                    // objBottleMarkCount.m_intCount; 2 and 5 give "2/5". That text is stored back
                    // into m_strOrderNo, so the mark carries it after the panel is left.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkA1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkA1.m_lblReExam1.Text;
                    }
                    else
                    {
                        // Saved marks show m_strOrderNo as it stands. That includes text written
                        // by the new-mark branch during an earlier visit to this group.
                        ctlBottleMarkA1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;
                    ctlBottleMarkA1.m_dgvMedDetail.Rows.Clear();
                    // Adds one grid row per medicine detail, in list order. The clear just above
                    // empties the rows left over from the group shown before.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        // Rows.Add returns the index of the new row, and that index is used next
                        // to style the row's dosage cell.
                        i2 = ctlBottleMarkA1.m_dgvMedDetail.Rows.Add(tmpString);

                        // Underlines the dosage when the ordered dose is not a whole multiple of
                        // the unit dose. For example, 750 % 500 = 250 is underlined, while 1000 %
                        // 500 = 0 keeps the grid's default style. Because decimal remainder by
                        // zero throws, m_dclMedDosage has to be non-zero.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            // Only the font family comes from the grid's default style. The 10.5
                            // pt size and the underline are fixed here, so the grid's default size
                            // is not kept for marked cells.
                            ctlBottleMarkA1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkA1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // The panel is shown only after it has been filled, so a panel hidden by the
                    // switch on an earlier visit reappears with the new group's data.
                    ctlBottleMarkA1.Visible = true;
                }
                else if (i == 1)
                {
                    // The second mark goes to B1. This branch and each later one repeat A1's steps
                    // on their own panel, so a change to how a panel is filled has to be made in
                    // all nine branches.
                    tmpString = new string[3];
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    // The Tag on B1 points at this mark object, not a copy of its fields. Later
                    // changes made to the mark, such as the order text set below, are seen through
                    // the Tag.
                    ctlBottleMarkB1.Tag = objBottleMark;
                    ctlBottleMarkB1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkB1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkB1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkB1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkB1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkB1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkB1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkB1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkB1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkB1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkB1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkB1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkB1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkB1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkB1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkB1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkB1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // Same skin-test rule as in A1: "0" hides the label. B1's label text is
                    // rebuilt from this mark alone, so nothing from the previous group remains.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkB1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkB1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkB1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // The new-mark numbering is written into this mark's own m_strOrderNo, not
                    // into a shared field. Each mark in the group keeps its own "current/total"
                    // text.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkB1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkB1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkB1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;
                    ctlBottleMarkB1.m_dgvMedDetail.Rows.Clear();
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkB1.m_dgvMedDetail.Rows.Add(tmpString);

                        // The underline test uses the decimal fields, while the cell text comes
                        // from the separate m_strDosage string. The styling therefore follows the
                        // numbers even if the displayed text differs.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkB1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkB1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // B1 becomes visible only when the group has at least two marks. Smaller
                    // groups are hidden by the switch.
                    ctlBottleMarkB1.Visible = true;
                }
                else if (i == 2)
                {
                    // The third mark fills C1. From here on, tmpString is not allocated before the
                    // fields are copied; the medicine loop still builds a fresh array for each
                    // row.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkC1.Tag = objBottleMark;
                    ctlBottleMarkC1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkC1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkC1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkC1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkC1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkC1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkC1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkC1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkC1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkC1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkC1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkC1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkC1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkC1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkC1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkC1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkC1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // When the flag is "0", the label is only hidden and its text is left as it
                    // was. The text is rewritten whenever the flag is non-zero.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkC1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkC1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkC1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // As in A1, a mark numbered here shows the same stored text on a later visit,
                    // through the else branch.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkC1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkC1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkC1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;
                    ctlBottleMarkC1.m_dgvMedDetail.Rows.Clear();
                    // One row per detail. A mark with an empty detail list leaves C1's grid empty
                    // after the clear.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkC1.m_dgvMedDetail.Rows.Add(tmpString);

                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkC1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkC1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // C1 is shown only for groups of three marks or more.
                    ctlBottleMarkC1.Visible = true;
                }
                else if (i == 3)
                {
                    // The fourth mark fills D1. D1 stays hidden when the group has fewer than four
                    // marks.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkD1.Tag = objBottleMark;
                    ctlBottleMarkD1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkD1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkD1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkD1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkD1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkD1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkD1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkD1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkD1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkD1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkD1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkD1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkD1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkD1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkD1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkD1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkD1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // The skin-test label follows the same three-way mapping of "0", "1", "2" and
                    // other values as in A1.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkD1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkD1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkD1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // The denominator is objBottleMarkCount.m_intCount, taken from the mark's own
                    // count object, not from BottleMarkCount. The total shown can therefore differ
                    // from the number of panels filled.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkD1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkD1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkD1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;

                    ctlBottleMarkD1.m_dgvMedDetail.Rows.Clear();
                    // Rows are added after the clear above, so D1's grid lists only this mark's
                    // medicines.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkD1.m_dgvMedDetail.Rows.Add(tmpString);

                        // The same whole-multiple test as in A1; for example, 250 % 100 = 50 gives
                        // an underlined dosage.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkD1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkD1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // D1 is made visible last, after its grid is filled.
                    ctlBottleMarkD1.Visible = true;
                }
                else if (i == 4)
                {
                    // The fifth mark fills E1.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkE1.Tag = objBottleMark;
                    ctlBottleMarkE1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkE1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkE1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkE1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkE1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkE1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkE1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkE1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkE1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkE1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkE1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkE1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkE1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkE1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkE1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkE1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkE1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // The skin-test label is rebuilt from this mark's flag and result each time E1
                    // is refilled.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkE1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkE1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkE1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // A new mark's order text is fixed when its panel is filled. Moving to another
                    // group and back rebuilds it from the same fields.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkE1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkE1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkE1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;

                    ctlBottleMarkE1.m_dgvMedDetail.Rows.Clear();
                    // Fills E1's grid with one row per medicine detail of the fifth mark.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkE1.m_dgvMedDetail.Rows.Add(tmpString);

                        // A non-zero remainder between the ordered and unit dose underlines the
                        // dosage cell.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkE1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkE1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // E1 is visible only for groups of five marks or more.
                    ctlBottleMarkE1.Visible = true;
                }
                else if (i == 5)
                {
                    // The sixth mark fills F1.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkF1.Tag = objBottleMark;
                    ctlBottleMarkF1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkF1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkF1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkF1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkF1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkF1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkF1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkF1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkF1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkF1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkF1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkF1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkF1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkF1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkF1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkF1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkF1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // "0" hides the skin-test label here as well.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkF1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkF1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkF1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // Numbering for new marks, for example "6/9" for m_intCurrentNo 6 and a count
                    // of 9.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkF1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkF1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkF1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;

                    ctlBottleMarkF1.m_dgvMedDetail.Rows.Clear();
                    // Rows for F1 come from the sixth mark's detail list.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkF1.m_dgvMedDetail.Rows.Add(tmpString);

                        // Only rows whose ordered dose is not a whole multiple of the unit dose
                        // get the underline font.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkF1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkF1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // F1 is shown for groups of six marks or more.
                    ctlBottleMarkF1.Visible = true;
                }
                else if (i == 6)
                {
                    // The seventh mark fills G1.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkG1.Tag = objBottleMark;
                    ctlBottleMarkG1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkG1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkG1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkG1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkG1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkG1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkG1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkG1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkG1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkG1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkG1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkG1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkG1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkG1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkG1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkG1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkG1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // The skin-test display uses the same mapping as in the other panels.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkG1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkG1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkG1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // The order text is written back into the seventh mark when that mark is new.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkG1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkG1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkG1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;

                    //增加此行，解决连续核对病人时发药内容显示错误问题
                    ctlBottleMarkG1.m_dgvMedDetail.Rows.Clear();
                    // G1's grid gets one row per medicine detail.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkG1.m_dgvMedDetail.Rows.Add(tmpString);

                        // Underlines the dosage cell when the remainder is non-zero.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkG1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkG1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // G1 is shown for groups of seven marks or more.
                    ctlBottleMarkG1.Visible = true;
                }
                else if (i == 7)
                {
                    // The eighth mark fills H1.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkH1.Tag = objBottleMark;
                    ctlBottleMarkH1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkH1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkH1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkH1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkH1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkH1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkH1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkH1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkH1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkH1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkH1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkH1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkH1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkH1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkH1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkH1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkH1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // H1's skin-test label is shown or hidden by the flag.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkH1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkH1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkH1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // New eighth marks get "current/total" text, which is stored back into the
                    // mark.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkH1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkH1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkH1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;
                    ctlBottleMarkH1.m_dgvMedDetail.Rows.Clear();
                    // Fills H1's grid after the clear.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkH1.m_dgvMedDetail.Rows.Add(tmpString);

                        // Applies the same remainder test to the eighth mark's medicines.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkH1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkH1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }

                    // H1 is shown for groups of eight marks or more.
                    ctlBottleMarkH1.Visible = true;
                }
                else if (i == 8)
                {
                    // The ninth and last panel, I1, takes the mark at index 8. No branch exists
                    // for later marks, so they never appear.
                    objBottleMark = this.m_objPutedMainBottleMarkList[intPosition].objBottleMarkList[i];
                    ctlBottleMarkI1.Tag = objBottleMark;
                    ctlBottleMarkI1.m_chkReprint.Checked = objBottleMark.m_blnReprint;
                    //控制pic是否显示
                    ctlBottleMarkI1.m_lblSaved.Visible = !objBottleMark.m_blnAddNew;
                    ctlBottleMarkI1.m_lblPatientName.Text = objBottleMark.m_strPatientName;
                    ctlBottleMarkI1.m_lblInpatientId.Text = objBottleMark.m_strInpatientID;
                    ctlBottleMarkI1.m_lblSex.Text = objBottleMark.m_strSex;
                    ctlBottleMarkI1.m_lblAge.Text = objBottleMark.m_strAge;
                    ctlBottleMarkI1.m_lblBedNo.Text = objBottleMark.m_strBedNo;
                    ctlBottleMarkI1.m_lblNurserUnitName.Text = objBottleMark.m_strNurserUnitName;
                    ctlBottleMarkI1.m_lblUsage.Text = objBottleMark.m_strUsage;
                    ctlBottleMarkI1.m_lblExam.Text = objBottleMark.m_strExam;
                    ctlBottleMarkI1.m_lblDoctorEmpNo.Text = objBottleMark.m_strDoctorEmpno;
                    ctlBottleMarkI1.m_lblReExam2.Text = objBottleMark.m_strReExam2;
                    ctlBottleMarkI1.m_lblExecuteTime.Text = objBottleMark.m_strExecuteTime;
                    //显示顺序号 批号和皮试结果
                    ctlBottleMarkI1.m_lblSerialNo.Text = objBottleMark.m_strSequenceNo;
                    ctlBottleMarkI1.m_lblLotNo.Text = objBottleMark.m_strLotNo;
                    ctlBottleMarkI1.m_lblPageCount.Text = objBottleMark.m_strPageCount;
                    ctlBottleMarkI1.m_lblDoctorStatement.Text = objBottleMark.m_strRemark;
                    // I1's skin-test label follows the same rule as the other panels.
                    if (objBottleMark.m_strFeel.Equals("0"))
                    {
                        ctlBottleMarkI1.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string feel = string.Empty;
                        string result = objBottleMark.m_strFeelResult;
                        if (objBottleMark.m_strFeel == "1")
                        {
                            feel = "阴";
                        }
                        else if (objBottleMark.m_strFeel == "2")
                        {
                            feel = "阳";
                        }
                        ctlBottleMarkI1.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = "(" + result + ")";
                        }
                        ctlBottleMarkI1.m_lblFellResult.Text = "皮试:" + feel + result;
                    }

                    // Numbers the ninth mark when it is new.
                    if (objBottleMark.m_blnAddNew)
                    {
                        ctlBottleMarkI1.m_lblReExam1.Text = string.Format("{0}/{1}", objBottleMark.m_intCurrentNo, objBottleMark.objBottleMarkCount.m_intCount);
                        objBottleMark.m_strOrderNo = ctlBottleMarkI1.m_lblReExam1.Text;
                    }
                    else
                    {
                        ctlBottleMarkI1.m_lblReExam1.Text = objBottleMark.m_strOrderNo;
                    }

                    //加载发药内容;
                    ctlBottleMarkI1.m_dgvMedDetail.Rows.Clear();
                    // Rows for I1 come from the ninth mark's medicine details.
                    for (int i1 = 0; i1 < objBottleMark.objMedDetailList.Count; i1++)
                    {
                        tmpString = new string[3];
                        tmpString[0] = objBottleMark.objMedDetailList[i1].m_strMedicineName;
                        tmpString[1] = objBottleMark.objMedDetailList[i1].m_strMedicineSpec;
                        tmpString[2] = objBottleMark.objMedDetailList[i1].m_strDosage;

                        i2 = ctlBottleMarkI1.m_dgvMedDetail.Rows.Add(tmpString);

                        // The underline test for the ninth mark's dosages.
                        if (objBottleMark.objMedDetailList[i1].m_dclOrderDosage % objBottleMark.objMedDetailList[i1].m_dclMedDosage != 0)
                        {
                            ctlBottleMarkI1.m_dgvMedDetail.Rows[i2].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(ctlBottleMarkI1.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5f, System.Drawing.FontStyle.Underline);
                        }
                    }
                    // I1 is shown only when the group has at least nine marks. No switch case
                    // hides it in that case.
                    ctlBottleMarkI1.Visible = true;
                }


            }
        }
    }
}
