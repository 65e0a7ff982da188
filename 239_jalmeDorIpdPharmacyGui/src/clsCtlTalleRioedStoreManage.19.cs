/*
 * Fills the bottle-label cards of the drug dispensing form each time the binding navigator moves
 * to a new record. The handler reads the navigator's 1-based position text, picks the matching
 * group from m_objMainBottleMarkList, and sets the navigator's Tag from either that position or
 * the first label's register id. It then hides the cards past the group's label count and fills
 * cards ctlBottleMarkA to ctlBottleMarkI in order, one label object per card, making each filled
 * card visible. Each card gets patient fields, a skin-test line, a count text and a medicine grid
 * sorted by s_mthCompareByPutMedicineID2. The handler also changes the shared label objects: it
 * sets m_strOrderNo on new labels and reorders their medicine lists in place.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 
    /// 说明：药物调剂窗体
    /// 
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// 灌瓶维护窗体_BindingNavigator_索引改变
        /// <remarks>
        ///     1、获取瓶签中药品,根据药品个数,显示labvol控件
        ///        1 显示一个;2前两个,顺次显示,依次类推
        ///     2、为labvol赋值
        /// </remarks>   
        /// </summary> 
        internal void m_mthNavigatorEventChange(object sender, EventArgs e)
        {
            // The navigator position box shows a 1-based number as text. It is parsed here rather
            // than read from a bound index, so anything typed that is not an integer ends the
            // handler before any card changes.
            int intCurrentIndex = 0;
            if (int.TryParse(m_objViewer.bindingNavigatorPositionItem.Text, out intCurrentIndex))
            {
                // Converts the 1-based position to a 0-based list index; position 1 becomes index
                // 0, the first group in m_objMainBottleMarkList.
                intCurrentIndex--;
            }
            else
            {
                // A blank or non-numeric position leaves every card exactly as it was last filled.
                return;
            }

            // Guards the indexer below. Position 0 gives index -1, and any position past the list
            // end is rejected too; with an empty list every position fails this test, so nothing
            // is shown or changed.
            if (intCurrentIndex < 0 || intCurrentIndex >= this.m_objMainBottleMarkList.Count)
            {
                return;
            }

            string[] strRowValue = null;
            clsBottleMarkVo objBottleMarkVo = null;
            // The number of label objects in the chosen group drives both the visibility switch
            // and the fill loop that follow. Between them the navigator's Tag is set: in lot mode
            // it is index/6 computed in integer arithmetic, so index 13 gives 13/6 = 2, converted
            // to 2.0, and Math.Ceiling leaves 2.0, meaning six consecutive positions share one
            // Tag. Otherwise the Tag is the m_strRegisterid of the group's first label.
            int intGroupIndex = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList.Count;

            // 根据患者序号+病区 获取模糊的导航栏唯一的标识
            if (this.m_objViewer.m_blnByLot)
                m_objViewer.Navigator.Tag = Math.Ceiling(Convert.ToDouble(intCurrentIndex / 6));
            else
                m_objViewer.Navigator.Tag = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[0].m_strRegisterid;

            // 控件显示隐藏
            // 药品分组次数
            switch (intGroupIndex)
            {
                // Hides every card after the count so a card left visible by an earlier, larger
                // group does not keep showing its stale data. ctlBottleMarkA is never hidden here;
                // the loop shows it again.
                case 1:
                    this.ctlBottleMarkB.Visible = false;
                    this.ctlBottleMarkC.Visible = false;
                    this.ctlBottleMarkD.Visible = false;
                    this.ctlBottleMarkE.Visible = false;
                    this.ctlBottleMarkF.Visible = false;
                    this.ctlBottleMarkG.Visible = false;
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;
                    break;
                case 2:
                    this.ctlBottleMarkC.Visible = false;
                    this.ctlBottleMarkD.Visible = false;
                    this.ctlBottleMarkE.Visible = false;
                    this.ctlBottleMarkF.Visible = false;
                    this.ctlBottleMarkG.Visible = false;
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;
                    break;
                case 3:
                    this.ctlBottleMarkD.Visible = false;
                    this.ctlBottleMarkE.Visible = false;
                    this.ctlBottleMarkF.Visible = false;
                    this.ctlBottleMarkG.Visible = false;
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;
                    break;
                case 4:
                    this.ctlBottleMarkE.Visible = false;
                    this.ctlBottleMarkF.Visible = false;
                    this.ctlBottleMarkG.Visible = false;
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;

                    break;
                case 5:
                    this.ctlBottleMarkF.Visible = false;
                    this.ctlBottleMarkG.Visible = false;
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;
                    break;
                case 6:
                    this.ctlBottleMarkG.Visible = false;
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;
                    break;
                case 7:
                    this.ctlBottleMarkH.Visible = false;
                    this.ctlBottleMarkI.Visible = false;
                    break;
                // Eight labels: only the last card, I, is hidden.
                case 8:
                    this.ctlBottleMarkI.Visible = false;
                    break;
                // A count of nine needs every card, and any other count, including zero or more
                // than nine, also falls here, so no visibility changes are made in this switch for
                // those counts.
                default:
                    break;
            }

            // 赋值
            int intTag = 0;
            // Walks the group's labels in list order, so label i always lands on the i-th card (0
            // is A, 8 is I). Combined with the switch, counts 1 to 9 end with exactly the first
            // count cards visible and the rest hidden.
            for (int i = 0; i < intGroupIndex; i++)
            {
                // Fills the first card. Every branch below repeats the same sequence on its own
                // card: attach the label object, copy the text fields, build the skin-test line,
                // set the cut flag, set the count text, then rebuild and style the medicine grid.
                if (i == 0) // 显示控件1
                {
                    strRowValue = new string[3];
                    // The label object is read by reference from the group, so changes made to it
                    // below (m_strOrderNo, the sort order of its medicine list) stay on the object
                    // after the handler ends.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    // Stores the label object on the card itself, so code holding only the card
                    // can get back the record it is displaying.
                    this.ctlBottleMarkA.Tag = objBottleMarkVo;
                    // The saved marker shows for labels loaded as existing records and hides for
                    // labels flagged m_blnAddNew.
                    this.ctlBottleMarkA.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    // Copies the label's display strings straight into the card's labels with no
                    // formatting; whatever text the object holds is shown as is.
                    this.ctlBottleMarkA.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkA.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkA.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkA.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkA.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkA.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkA.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkA.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkA.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkA.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkA.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkA.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkA.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkA.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkA.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // A skin-test value of "0" hides the result label entirely, so no empty "皮试:"
                    // line is printed.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkA.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        // Starts empty so that a value other than "1" or "2" still produces a
                        // line, holding only the prefix and any result text.
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        // Value "1" is shown as 阴.
                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }

                        /*
                         * 判断是否皮试结果是否拥有结果，
                         * 有的话进行括号结果显示
                         * 没有的话则没有括号
                         */
                        this.ctlBottleMarkA.m_lblFellResult.Visible = true;
                        // The result text is wrapped in parentheses only when present. Example:
                        // value "2" with result "R" gives "皮试:阳(R)"; value "1" with an empty or
                        // null result gives "皮试:阴" and no brackets.
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // String concatenation treats a null result as empty, so the null case
                        // reaches this line safely after the IsNullOrEmpty check skipped the
                        // brackets.
                        this.ctlBottleMarkA.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }
                    // Passes the label's cut flag to the card, which decides how that flag is
                    // drawn.
                    this.ctlBottleMarkA.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    // New labels get their count text built here; existing labels reuse the text
                    // already stored on them.
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // Formats the label's position against the total in its count object;
                        // m_intCurrentNo 2 with m_intCount 5 gives "2/5".
                        ctlBottleMarkA.m_lblReExam1.Text = string.Format("{0}/{1}",
                                                                        objBottleMarkVo.m_intCurrentNo,
                                                                        objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Writes the built text back into the label object, so a new label carries
                        // the same "n/total" text the card shows.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkA.m_lblReExam1.Text;
                    }
                    else
                    {
                        // For an existing label the stored text is shown as is, without
                        // recomputing from the counters.
                        this.ctlBottleMarkA.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }

                    // Empties the grid first; without this, rows from the previously shown record
                    // would stay above the new ones.
                    this.ctlBottleMarkA.m_dgvMedDetail.Rows.Clear();

                    // Sorts the label's own medicine list in place with
                    // s_mthCompareByPutMedicineID2, so the grid rows come out in that order and
                    // the list keeps that order afterwards.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    // One grid row per medicine detail; a label with no details leaves the grid
                    // empty.
                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        // A fresh array per row holds name, specification and dosage in the grid's
                        // column order.
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        // Rows.Add returns the index of the row it created, which is kept to style
                        // that exact row's dosage cell.
                        intTag = this.ctlBottleMarkA.m_dgvMedDetail.Rows.Add(strRowValue);

                        // Checks whether the ordered dosage is a whole multiple of the medicine's
                        // unit dosage using decimal remainder. Ordered 1.5 with unit 1 leaves 0.5,
                        // so the cell is marked; ordered 2 with unit 1 leaves 0, so it is not. A
                        // unit dosage of 0 makes the decimal remainder throw.
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Marks the non-whole dose by giving only that dosage cell a
                            // 10.5-point underlined font in the grid's default font family; other
                            // cells keep the default style.
                            this.ctlBottleMarkA.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkA.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Shown last, after all data is in place, which also restores a card hidden by
                    // the switch.
                    this.ctlBottleMarkA.Visible = true;
                }
                else if (i == 1)
                {
                    strRowValue = new string[3];
                    // Index 1 exists here because the loop only reaches i == 1 when the group
                    // holds at least two labels.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    // Card B keeps its label object in Tag, matching what card A does.
                    this.ctlBottleMarkB.Tag = objBottleMarkVo;
                    // Saved marker shows for labels loaded as existing records.
                    this.ctlBottleMarkB.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    // Patient, ward, usage, doctor, time, serial, lot, page and remark texts are
                    // copied unchanged from the second label.
                    this.ctlBottleMarkB.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkB.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkB.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkB.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkB.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkB.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkB.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkB.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkB.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkB.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkB.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkB.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkB.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkB.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkB.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // A "0" skin-test value hides card B's result label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkB.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        // Values other than "1" or "2" leave this empty, giving only the "皮试:"
                        // prefix plus any result.
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // The label is made visible again because a previous record may have
                        // hidden it with a "0" value.
                        this.ctlBottleMarkB.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Same layout as card A, for example "皮试:阴(R)" when value is "1" and
                        // result is "R".
                        this.ctlBottleMarkB.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }

                    // Cut flag for the second label.
                    this.ctlBottleMarkB.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // For a new label the text is current number over total, for example 3 and
                        // 4 give "3/4".
                        ctlBottleMarkB.m_lblReExam1.Text = string.Format("{0}/{1}",
                                                                        objBottleMarkVo.m_intCurrentNo,
                                                                        objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Kept on the label object so it matches the card's text.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkB.m_lblReExam1.Text;
                    }
                    else
                    {
                        // Existing labels show their stored text.
                        this.ctlBottleMarkB.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }
                    // Clears card B's grid before it is rebuilt.
                    this.ctlBottleMarkB.m_dgvMedDetail.Rows.Clear();

                    // In-place sort of the second label's medicine list.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        // Index of the added row on card B's grid.
                        intTag = this.ctlBottleMarkB.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Underlines the dosage cell of the row just added when the remainder
                            // is not zero.
                            this.ctlBottleMarkB.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkB.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card B becomes visible once filled.
                    this.ctlBottleMarkB.Visible = true;
                }
                else if (i == 2)
                {
                    // Reachable only when the group has at least three labels.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    // Label object on card C's Tag.
                    this.ctlBottleMarkC.Tag = objBottleMarkVo;
                    // Saved marker hidden for new labels.
                    this.ctlBottleMarkC.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    // Texts from the third label copied as is.
                    this.ctlBottleMarkC.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkC.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkC.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkC.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkC.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkC.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkC.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkC.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkC.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkC.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkC.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkC.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkC.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkC.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkC.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // Hides the skin-test label for value "0".
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkC.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        // Result prefix stays empty for values other than "1" and "2".
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Result label shown for any value but "0".
                        this.ctlBottleMarkC.m_lblFellResult.Visible = true;
                        // Brackets only around a non-empty result.
                        if (!string.IsNullOrEmpty( strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        this.ctlBottleMarkC.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }

                    // Cut flag for card C.
                    this.ctlBottleMarkC.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // "n/total" text for a new third label.
                        ctlBottleMarkC.m_lblReExam1.Text = string.Format("{0}/{1}",
                                                                        objBottleMarkVo.m_intCurrentNo,
                                                                        objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Stored back on the label object.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkC.m_lblReExam1.Text;
                    }
                    else
                    {
                        // Stored text shown for existing labels.
                        this.ctlBottleMarkC.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }
                    // Card C's grid cleared before refilling.
                    this.ctlBottleMarkC.m_dgvMedDetail.Rows.Clear();

                    // Sorts the third label's medicine list in place.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        intTag = this.ctlBottleMarkC.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            this.ctlBottleMarkC.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkC.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card C shown after it is filled.
                    this.ctlBottleMarkC.Visible = true;
                }
                else if (i == 3)
                {
                    // Present only when the group holds at least four labels.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    this.ctlBottleMarkD.Tag = objBottleMarkVo;
                    // Saved marker for card D.
                    this.ctlBottleMarkD.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    this.ctlBottleMarkD.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkD.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkD.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkD.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkD.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkD.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkD.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkD.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkD.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkD.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkD.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkD.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkD.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkD.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkD.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // Skin-test value "0" hides card D's result label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkD.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Shown for any other value, including ones that are neither "1" nor "2".
                        this.ctlBottleMarkD.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Builds the skin-test line for card D.
                        this.ctlBottleMarkD.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }

                    // Cut flag for card D.
                    this.ctlBottleMarkD.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // For example m_intCurrentNo 4 and m_intCount 6 give "4/6".
                        ctlBottleMarkD.m_lblReExam1.Text = string.Format("{0}/{1}",
                               objBottleMarkVo.m_intCurrentNo,
                               objBottleMarkVo.objBottleMarkCount.m_intCount);
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkD.m_lblReExam1.Text;
                    }
                    else
                    {
                        this.ctlBottleMarkD.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }
                    // Card D's grid cleared first.
                    this.ctlBottleMarkD.m_dgvMedDetail.Rows.Clear();

                    // Fourth label's medicine list sorted in place.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        // Row index used for the dosage styling just below.
                        intTag = this.ctlBottleMarkD.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            this.ctlBottleMarkD.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkD.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card D made visible.
                    this.ctlBottleMarkD.Visible = true;
                }
                else if (i == 4)
                {
                    // Reachable only when at least five labels exist.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    this.ctlBottleMarkE.Tag = objBottleMarkVo;
                    // Saved marker for card E.
                    this.ctlBottleMarkE.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    this.ctlBottleMarkE.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkE.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkE.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkE.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkE.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkE.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkE.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkE.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkE.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkE.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkE.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkE.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkE.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkE.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkE.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;

                    // "0" hides card E's skin-test label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkE.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Result label visible again for other values.
                        this.ctlBottleMarkE.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Skin-test line for card E.
                        this.ctlBottleMarkE.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }
                    // Cut flag for card E.
                    this.ctlBottleMarkE.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // Count text for a new fifth label.
                        ctlBottleMarkE.m_lblReExam1.Text = string.Format("{0}/{1}",
                               objBottleMarkVo.m_intCurrentNo,
                               objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Written back to the label object.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkE.m_lblReExam1.Text;
                    }
                    else
                    {
                        this.ctlBottleMarkE.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }
                    // Clears card E's grid.
                    this.ctlBottleMarkE.m_dgvMedDetail.Rows.Clear();

                    // In-place sort of the fifth label's medicines.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        intTag = this.ctlBottleMarkE.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Underlined font for a dosage that is not a whole number of units.
                            this.ctlBottleMarkE.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkE.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card E shown.
                    this.ctlBottleMarkE.Visible = true;
                }
                else if (i == 5)
                {
                    // At least six labels are needed to reach this branch.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    this.ctlBottleMarkF.Tag = objBottleMarkVo;
                    // Saved marker for card F.
                    this.ctlBottleMarkF.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    this.ctlBottleMarkF.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkF.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkF.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkF.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkF.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkF.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkF.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkF.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkF.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkF.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkF.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkF.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkF.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkF.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkF.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // "0" hides card F's skin-test label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkF.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Visible for other values.
                        this.ctlBottleMarkF.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Skin-test line for card F.
                        this.ctlBottleMarkF.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }

                    // Cut flag for card F.
                    this.ctlBottleMarkF.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // Count text for a new sixth label.
                        ctlBottleMarkF.m_lblReExam1.Text = string.Format("{0}/{1}",
                               objBottleMarkVo.m_intCurrentNo,
                              objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Written back to the label object.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkF.m_lblReExam1.Text;
                    }
                    else
                    {
                        this.ctlBottleMarkF.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }

                    // Clears card F's grid.
                    this.ctlBottleMarkF.m_dgvMedDetail.Rows.Clear();

                    // In-place sort of the sixth label's medicines.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        intTag = this.ctlBottleMarkF.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Underlines a non-whole dosage on card F.
                            this.ctlBottleMarkF.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkF.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card F shown.
                    this.ctlBottleMarkF.Visible = true;
                }
                else if (i == 6)
                {
                    // At least seven labels are needed here.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    this.ctlBottleMarkG.Tag = objBottleMarkVo;
                    // Saved marker for card G.
                    this.ctlBottleMarkG.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    this.ctlBottleMarkG.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkG.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkG.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkG.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkG.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkG.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkG.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkG.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkG.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkG.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkG.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkG.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkG.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkG.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkG.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;

                    // "0" hides card G's skin-test label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkG.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Visible for other values.
                        this.ctlBottleMarkG.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Skin-test line for card G.
                        this.ctlBottleMarkG.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }
                    // Cut flag for card G.
                    this.ctlBottleMarkG.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // Count text for a new seventh label.
                        ctlBottleMarkG.m_lblReExam1.Text = string.Format("{0}/{1}",
                               objBottleMarkVo.m_intCurrentNo,
                               objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Written back to the label object.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkG.m_lblReExam1.Text;
                    }
                    else
                    {
                        this.ctlBottleMarkG.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }
                    // Clears card G's grid.
                    this.ctlBottleMarkG.m_dgvMedDetail.Rows.Clear();

                    // In-place sort of the seventh label's medicines.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        intTag = this.ctlBottleMarkG.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Underlines a non-whole dosage on card G.
                            this.ctlBottleMarkG.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkG.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card G shown.
                    this.ctlBottleMarkG.Visible = true;
                }
                else if (i == 7)
                {
                    // At least eight labels are needed here.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    this.ctlBottleMarkH.Tag = objBottleMarkVo;
                    // Saved marker for card H.
                    this.ctlBottleMarkH.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    this.ctlBottleMarkH.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkH.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkH.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkH.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkH.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkH.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkH.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkH.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkH.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkH.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkH.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkH.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkH.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkH.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkH.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // "0" hides card H's skin-test label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkH.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Visible for other values.
                        this.ctlBottleMarkH.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty( strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Skin-test line for card H.
                        this.ctlBottleMarkH.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }
                    // Cut flag for card H.
                    this.ctlBottleMarkH.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // Count text for a new eighth label.
                        ctlBottleMarkH.m_lblReExam1.Text = string.Format("{0}/{1}",
                               objBottleMarkVo.m_intCurrentNo,
                               objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Written back to the label object.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkH.m_lblReExam1.Text;
                    }
                    else
                    {
                        this.ctlBottleMarkH.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }
                    // Clears card H's grid.
                    this.ctlBottleMarkH.m_dgvMedDetail.Rows.Clear();

                    // In-place sort of the eighth label's medicines.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        intTag = this.ctlBottleMarkH.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Underlines a non-whole dosage on card H.
                            this.ctlBottleMarkH.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkH.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    // Card H shown.
                    this.ctlBottleMarkH.Visible = true;
                }
                else if (i == 8)
                {
                    // Reached only when the group holds nine or more labels.
                    objBottleMarkVo = this.m_objMainBottleMarkList[intCurrentIndex].objBottleMarkList[i];
                    this.ctlBottleMarkI.Tag = objBottleMarkVo;
                    // Saved marker for card I.
                    this.ctlBottleMarkI.m_lblSaved.Visible = !objBottleMarkVo.m_blnAddNew;  // 状态

                    this.ctlBottleMarkI.m_lblPatientName.Text = objBottleMarkVo.m_strPatientName;
                    this.ctlBottleMarkI.m_lblInpatientId.Text = objBottleMarkVo.m_strInpatientID;
                    this.ctlBottleMarkI.m_lblSex.Text = objBottleMarkVo.m_strSex;
                    this.ctlBottleMarkI.m_lblAge.Text = objBottleMarkVo.m_strAge;
                    this.ctlBottleMarkI.m_lblBedNo.Text = objBottleMarkVo.m_strBedNo;
                    this.ctlBottleMarkI.m_lblNurserUnitName.Text = objBottleMarkVo.m_strNurserUnitName;
                    this.ctlBottleMarkI.m_lblUsage.Text = objBottleMarkVo.m_strUsage;
                    this.ctlBottleMarkI.m_lblExam.Text = objBottleMarkVo.m_strExam;
                    this.ctlBottleMarkI.m_lblDoctorEmpNo.Text = objBottleMarkVo.m_strDoctorEmpno;
                    this.ctlBottleMarkI.m_lblReExam2.Text = objBottleMarkVo.m_strReExam2;
                    this.ctlBottleMarkI.m_lblExecuteTime.Text = objBottleMarkVo.m_strExecuteTime;
                    this.ctlBottleMarkI.m_lblSerialNo.Text = objBottleMarkVo.m_strSequenceNo;
                    this.ctlBottleMarkI.m_lblLotNo.Text = objBottleMarkVo.m_strLotNo;
                    this.ctlBottleMarkI.m_lblPageCount.Text = objBottleMarkVo.m_strPageCount;
                    this.ctlBottleMarkI.m_lblDoctorStatement.Text = objBottleMarkVo.m_strRemark;
                    // "0" hides card I's skin-test label.
                    if (objBottleMarkVo.m_strFeel.Equals("0"))
                    {
                        this.ctlBottleMarkI.m_lblFellResult.Visible = false;
                    }
                    else
                    {
                        string strFeel = string.Empty;
                        string strFeelResult = objBottleMarkVo.m_strFeelResult;

                        if (objBottleMarkVo.m_strFeel == "1")
                        {
                            strFeel = "阴";
                        }
                        else if (objBottleMarkVo.m_strFeel == "2")
                        {
                            strFeel = "阳";
                        }
                        // Visible for other values.
                        this.ctlBottleMarkI.m_lblFellResult.Visible = true;
                        if (!string.IsNullOrEmpty(strFeelResult))
                        {
                            strFeelResult = "(" + strFeelResult + ")";
                        }
                        // Skin-test line for card I.
                        this.ctlBottleMarkI.m_lblFellResult.Text = "皮试:" + strFeel + strFeelResult;
                    }
                    // Cut flag for card I.
                    this.ctlBottleMarkI.m_mthSetCutFlag(objBottleMarkVo.m_blnCutFlag);
                    if (objBottleMarkVo.m_blnAddNew)  //新录入
                    {
                        // Count text for a new ninth label.
                        ctlBottleMarkI.m_lblReExam1.Text = string.Format("{0}/{1}",
                              objBottleMarkVo.m_intCurrentNo,
                              objBottleMarkVo.objBottleMarkCount.m_intCount);
                        // Written back to the label object.
                        objBottleMarkVo.m_strOrderNo = ctlBottleMarkI.m_lblReExam1.Text;
                    }
                    else
                    {
                        this.ctlBottleMarkI.m_lblReExam1.Text = objBottleMarkVo.m_strOrderNo;
                    }

                    // Clears card I's grid.
                    this.ctlBottleMarkI.m_dgvMedDetail.Rows.Clear();

                    // In-place sort of the ninth label's medicines.
                    objBottleMarkVo.objMedDetailList.Sort(s_mthCompareByPutMedicineID2);

                    for (int j = 0; j < objBottleMarkVo.objMedDetailList.Count; j++)
                    {
                        strRowValue = new string[3];
                        strRowValue[0] = objBottleMarkVo.objMedDetailList[j].m_strMedicineName;
                        strRowValue[1] = objBottleMarkVo.objMedDetailList[j].m_strMedicineSpec;
                        strRowValue[2] = objBottleMarkVo.objMedDetailList[j].m_strDosage;
                        intTag = this.ctlBottleMarkI.m_dgvMedDetail.Rows.Add(strRowValue);

                        // 零散药标注下划线
                        if (objBottleMarkVo.objMedDetailList[j].m_dclOrderDosage % objBottleMarkVo.objMedDetailList[j].m_dclMedDosage != 0)
                        {
                            // Underlines a non-whole dosage on card I.
                            this.ctlBottleMarkI.m_dgvMedDetail.Rows[intTag].Cells["m_dgvtxtDosage"].Style.Font = new System.Drawing.Font(this.ctlBottleMarkI.m_dgvMedDetail.DefaultCellStyle.Font.FontFamily, 10.5F, FontStyle.Underline);
                        }
                    }
                    this.ctlBottleMarkI.Visible = true;
                }
                else
                {
                    // With only nine cards, a tenth label or later has nowhere to go, so the loop
                    // stops at i == 9. Those labels are not displayed, and their m_strOrderNo and
                    // medicine order are left untouched.
                    break;
                }
            }
        }
    }
}
