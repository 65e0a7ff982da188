/*
 * Moves data between the chronic-disease control's forms and its record objects, and keeps scores,
 * the chart and the questionnaire option states consistent as the user edits. Screening records
 * (clsCRBRS_VO) are shown and read back through groups of radio buttons, each stored as the first
 * character of the checked button's text. Body and spirit scores are kept as running totals in
 * text boxes and adjusted on every CheckedChanged event. Effect appraisals (clsEffectAppraise_VO)
 * are loaded, cleared and saved together with the ZedGraph chart, using m_lstPlanarLine and the
 * lists and tables held by m_objController. The remaining handlers edit the complication grid and
 * apply enable, disable and clear rules to the questionnaire check boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ControlLibrary;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using ZedGraph;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病（高血压，糖尿病，冠心病）隐患评估用户控件
    /// </summary>
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 设置筛查表视图数据
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetCRBRSView(clsCRBRS_VO p_objRecord)
        {
            // The record object is kept in the date control's Tag next to the shown values; the
            // score and result text boxes are not written here.
            m_dtpCRBRSDate.Tag = p_objRecord;
            m_dtpCRBRSDate.Text = p_objRecord.m_strRECORDDATE_DAT;            
            m_txtListDutyDoctor.Text = p_objRecord.m_strDoctorName;
            m_txtListDutyDoctor.Value = p_objRecord.m_strDOCTORID_CHR;

            // Each group selects the radio button whose text starts with the stored code. A null
            // or unmatched code leaves every button in that group unchecked.
            m_mthSetGrbRdbChecked(m_gboCerMovement, p_objRecord.m_strBODYGRADEDACTIVITY_CHR); //活动能力
            m_mthSetGrbRdbChecked(m_gboCerPullOn, p_objRecord.m_strBODYGRADEDWEAR_CHR); //穿衣
            m_mthSetGrbRdbChecked(m_gboCerWash, p_objRecord.m_strBODYGRADEDWASH_CHR); //洗漱
            m_mthSetGrbRdbChecked(m_gboCerEat, p_objRecord.m_strBODYGRADEDEAT_CHR); //进餐
            m_mthSetGrbRdbChecked(m_gboCerRelieve, p_objRecord.m_strBODYGRADEDSTOOL_CHR); //排便
            m_mthSetGrbRdbChecked(m_gboCerMemory, p_objRecord.m_strSPIRITGRADEDMEMORY_CHR); //记忆力
            m_mthSetGrbRdbChecked(m_rgbCerDirection, p_objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR); //定向力
            m_mthSetGrbRdbChecked(m_gboCerTalking, p_objRecord.m_strSPIRITGRADEDTALK_CHR); //交流能力
            m_mthSetGrbRdbChecked(m_gboCerCooperate, p_objRecord.m_strSPIRITGRADEDCOOPERATE_CHR); //合作能力
            m_mthSetGrbRdbChecked(m_gboCerUnease, p_objRecord.m_strSPIRITGRADEDUNEASE_CHR); //焦虑
        }

        /// <summary>
        ///  获取筛查表视图数据
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetCRBRSView(ref clsCRBRS_VO p_objRecord)
        {
            // Mirror of m_mthSetCRBRSView: the same controls are read back into the fields that
            // method fills, plus the scores and results.
            p_objRecord.m_strRECORDDATE_DAT = m_dtpCRBRSDate.Text;
            p_objRecord.m_strDOCTORID_CHR = m_txtListDutyDoctor.Value;
            p_objRecord.m_strDoctorName = m_txtListDutyDoctor.Text;

            // Each code is the first character of the checked radio button's text, or null when
            // nothing in the group is checked.
            p_objRecord.m_strBODYGRADEDACTIVITY_CHR =  m_strGetGrbRdbChecked(m_gboCerMovement); //活动能力
            p_objRecord.m_strBODYGRADEDWEAR_CHR = m_strGetGrbRdbChecked(m_gboCerPullOn); //穿衣
            p_objRecord.m_strBODYGRADEDWASH_CHR = m_strGetGrbRdbChecked(m_gboCerWash); //洗漱
            p_objRecord.m_strBODYGRADEDEAT_CHR = m_strGetGrbRdbChecked(m_gboCerEat); //进餐
            p_objRecord.m_strBODYGRADEDSTOOL_CHR = m_strGetGrbRdbChecked(m_gboCerRelieve); //排便
            p_objRecord.m_strSPIRITGRADEDMEMORY_CHR = m_strGetGrbRdbChecked(m_gboCerMemory); //记忆力
            p_objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR = m_strGetGrbRdbChecked(m_rgbCerDirection); //定向力
            p_objRecord.m_strSPIRITGRADEDTALK_CHR = m_strGetGrbRdbChecked(m_gboCerTalking); //交流能力
            p_objRecord.m_strSPIRITGRADEDCOOPERATE_CHR = m_strGetGrbRdbChecked(m_gboCerCooperate); //合作能力
            p_objRecord.m_strSPIRITGRADEDUNEASE_CHR = m_strGetGrbRdbChecked(m_gboCerUnease); //焦虑

            // TryParse writes 0 when the box is empty or not numeric, so an unscored form saves a
            // score of 0 rather than failing.
            int.TryParse(m_txtBodyMarking.Text,out p_objRecord.m_intBODYGRADE_INT);  //身体得分
            p_objRecord.m_strBODYGRADEDRESULT_VCHR = m_txtCerBodyDisease.Text;   //身体疫病

            int.TryParse(m_txtMainMarking.Text,out p_objRecord.m_intSPIRITGRADE_INT);//精神得分
            p_objRecord.m_strSPIRITGRADEDRESULT_VCHR = m_txtCerMainDisease.Text;//精神疫病

            // The total is taken from the total box as the handlers left it, not recomputed from
            // the two part scores.
            int.TryParse(m_txtCerTotal.Text, out p_objRecord.m_intTOTALGRADE_INT);//总分
            p_objRecord.m_strBODYSPIRITGRADERESULT_VCHR = m_txtCerMainORBody.Text; //综合疫病
            // The operator is always the logged-in employee from the global login info, whoever
            // the duty doctor is.
            p_objRecord.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        ///  获取GROUPBOX里的RADIOBUTTON被选中的控件的text
        /// </summary>
        /// <param name="p_grb"></param>
        internal string m_strGetGrbRdbChecked(GroupBox p_grb)
        {
            // Stays null when no radio button in the group is checked, and the caller stores that
            // null as the code.
            string m_strText=null;
            // Only the group box's direct children are scanned, so radio buttons nested in an
            // inner panel are not found.
            foreach(Control ctl in p_grb.Controls)
            {
                if(ctl is RadioButton)
                {
                    if((ctl as RadioButton).Checked==true)
                    {
                        // The code is the first character of the button text, so a text starting
                        // with "3" yields "3". Each radio button needs non-empty text, or
                        // Substring throws.
                        m_strText=ctl.Text.Substring(0,1);
                        return m_strText;
                    }
                }
            }
            return m_strText;
        }

        /// <summary>
        ///  设置GROUPBOX里的RADIOBUTTON控件
        /// </summary>
        /// <param name="p_grb"></param>
        internal void m_mthSetGrbRdbChecked(GroupBox p_grb, string p_strChecked)
        {
            if (p_grb.Controls == null) return;
            // Every radio button is set explicitly, so a selection from an earlier record is
            // cleared. Setting Checked raises CheckedChanged, so any handler attached to these
            // buttons runs while a record loads.
            foreach (Control ctrl in p_grb.Controls)
            {
                if (ctrl is RadioButton)
                {
                    // A null p_strChecked never equals a one-character string, so it unchecks all
                    // buttons.
                    if (ctrl.Text.Substring(0, 1) == p_strChecked)
                        (ctrl as RadioButton).Checked = true;
                    else 
                        (ctrl as RadioButton).Checked = false;
                }
            }
        }

        /// <summary>
        /// 判断并计算身体得分
        /// </summary>
        private void m_mthBodyMarking_Changed(object sender,EventArgs e)
        {
            // Senders other than radio buttons are ignored, so the handler can be shared safely
            // with other controls.
            if (!(sender is RadioButton)) return;
            RadioButton m_rdb=sender as RadioButton;

            // The option's score is the leading digit of its text. Convert.ToInt32 throws a
            // FormatException if that character is not a digit.
            int x=Convert.ToInt32(m_rdb.Text.Substring(0,1));
            int bodyMarking=0; //身体评分
            int mainMarking=0; //精神评分
            // The running totals live only in the text boxes. A box that does not parse counts as
            // 0.
            int.TryParse(m_txtBodyMarking.Text,out bodyMarking);
            int.TryParse(m_txtMainMarking.Text,out mainMarking);

            // WinForms raises CheckedChanged on the button losing its check and on the one gaining
            // it. Switching a group from a "2" option to a "3" option with a body score of 5 first
            // subtracts 2, giving 3, then adds 3, giving 6.
            if (!m_rdb.Checked) //如果该选项由选中变为没选中，则在得分基础上减去当前分值
            {
                // An empty body box means nothing has been added yet. The handler then returns
                // without subtracting and without refreshing either result text.
                if (string.IsNullOrEmpty(m_txtBodyMarking.Text)) return;               
                bodyMarking -=x;
                m_txtBodyMarking.Text = Convert.ToString(bodyMarking);
                m_txtCerTotal.Text = Convert.ToString(bodyMarking + mainMarking);
            }

            else // 如果该选项由未选中变为选中则在得分基础上加当前分值
            {               
                // Adds the newly checked option's score, and the total is rebuilt from the updated
                // body score and the unchanged spirit score.
                bodyMarking = x + bodyMarking;
                m_txtBodyMarking.Text = Convert.ToString(bodyMarking);
                m_txtCerTotal.Text = Convert.ToString(bodyMarking + mainMarking);
            }

            // Body result bands: below 5 gives "否", 5 to 9 gives "可能", 10 and above gives "很大可能".
            // For example, 7 gives "可能".
            if (bodyMarking < 5)
                m_txtCerBodyDisease.Text = "否";
            else if (bodyMarking < 10)
                m_txtCerBodyDisease.Text = "可能";
            else
                m_txtCerBodyDisease.Text = "很大可能";

            // The combined bands use <= where the body bands use <, so the limits differ. A body
            // score of 5 is "可能", but a combined score of 5 is "否". A combined 11 is "很大可能".
            int SumMarking = bodyMarking + mainMarking;
            if (SumMarking <= 5)
                m_txtCerMainORBody.Text = "否";
            else if (SumMarking <= 10)
                m_txtCerMainORBody.Text = "可能";
            else
                m_txtCerMainORBody.Text = "很大可能";
        }

        /// <summary>
        /// 判断并计算精神得分
        /// </summary>
        private void m_mthMainMark_Changed(object sender, EventArgs e)
        {
            // Same incremental scheme as m_mthBodyMarking_Changed, applied to the spirit score box
            // and its result text.
            if (!(sender is RadioButton)) return;
            RadioButton m_rdb = sender as RadioButton;

            int x = Convert.ToInt32(m_rdb.Text.Substring(0, 1));
            int bodyMarking=0; //身体评分
            int mainMarking=0; //精神评分
            int.TryParse(m_txtBodyMarking.Text,out bodyMarking);
            int.TryParse(m_txtMainMarking.Text,out mainMarking);

            if (!m_rdb.Checked) //如果该选项由选中变为没选中，则在得分基础上减去当前分值
            {
                // Empty spirit box: nothing is subtracted, and the result texts keep their values.
                if (string.IsNullOrEmpty(m_txtMainMarking.Text)) return;               
                mainMarking -= x;
                m_txtMainMarking.Text = Convert.ToString(mainMarking);
                m_txtCerTotal.Text = Convert.ToString(bodyMarking + mainMarking);
            }

            else // 如果该选项由未选中变为选中则在得分基础上加当前分值
            {               
                mainMarking = x + mainMarking;
                m_txtMainMarking.Text = Convert.ToString(mainMarking);
                m_txtCerTotal.Text = Convert.ToString(bodyMarking + mainMarking);
            }

            // Spirit bands match the body bands: below 5, below 10, and 10 or more.
            if (mainMarking < 5)
                m_txtCerMainDisease.Text = "否";
            else if (mainMarking < 10)
                m_txtCerMainDisease.Text = "可能";
            else
                m_txtCerMainDisease.Text = "很大可能";

            // Both handlers write the combined result, so whichever ran last sets it from the
            // current pair of scores.
            int SumMarking = bodyMarking + mainMarking;
            if (SumMarking <= 5)
                m_txtCerMainORBody.Text = "否";
            else if (SumMarking <= 10)
                m_txtCerMainORBody.Text = "可能";
            else
                m_txtCerMainORBody.Text = "很大可能";
        }

        /// <summary>
        /// 历史筛查表
        /// </summary>
        private void m_cboHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the screening view keeps whatever record it last showed; nothing
            // is cleared.
            if (m_cboHistory.SelectedValue!=null)
            {
                // The combo's values are the screening records themselves, so the selected item is
                // handed straight to the view loader.
                clsCRBRS_VO m_clsCRBRS_VO = m_cboHistory.SelectedValue as clsCRBRS_VO;
                m_mthSetCRBRSView(m_clsCRBRS_VO); //加载明细
            }
        }

        /// <summary>
        /// 清空评价控件内容
        /// </summary>
        internal void m_mthClearAppraise() 
        {
            // Clearing Tag leaves no appraisal record attached to the form; m_mthSetAppraiseVO
            // sets it again.
            m_dtpStartDat.Tag = null;
            m_dtpStartDat.Text = "";
            // The end month defaults to the current month in the same year/month text form the
            // date controls display.
            m_dtpEndDat.Text = DateTime.Now.ToString("yyyy年MM月");               
            m_txtDgvSyndrome.Text = "";
          
            // Both the text and the selected value are reset, so no earlier grade stays selected
            // behind an empty text.
            m_cboGradeByYear.Text = "";
            m_cboGradeByYear.SelectedValue = null;

            //清空图形
            if (m_lstPlanarLine!=null)
            {
                // The list is emptied in place, not replaced, because the same instance is passed
                // to the controller for drawing and saving.
                m_lstPlanarLine.Clear();
            }
            // Drawing with the empty list blanks the chart while keeping the stored titles and
            // limit settings.
            m_objController.m_mthCreateChart(m_zedGraph, _m_objTitle, _m_objXTitle, _m_objYTitle, m_lstPlanarLine, _m_blnIsNeedLimit, _m_dblLowLimit, _m_dblUpperLimit);
        }

        /// <summary>
        /// 检查需要保存的评价内容是否完整
        /// </summary>
        /// <returns></returns>
        internal bool m_blnCheckAppraiseNotNull()
        {
            // Returns true when the form is incomplete, not when it is filled. The literal is the
            // text an unfilled control shows. The start date is checked first, so only one message
            // appears at a time.
            if (m_dtpStartDat.Text == "    年  月")
            {
                MessageBox.Show("请输入评价开始时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtpStartDat.Focus();
                // The control is focused before returning, so the user lands on the missing field.
                return true;
            }
            if (m_dtpEndDat.Text == "    年  月")
            {
                MessageBox.Show("请输入评价结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtpEndDat.Focus();
                return true;
            }
            // false means both dates are present and saving may go on.
            return false;
        }

        /// <summary>
        /// 获取评价内容
        /// </summary>
        internal void m_mthGetAppraiseVO(ref clsEffectAppraise_VO p_objRecord)
        {
            // The appraisal's happen date is always the end of the evaluated range.
            p_objRecord.m_strHAPPENDATE_DAT=m_dtpEndDat.Text; //评价时间为评价结束时间          
            p_objRecord.m_strSYNDROME_VCHR = m_txtDgvSyndrome.Text;//并发症
            p_objRecord.m_strAPPRISERESULT_VCHR = m_cboGradeByYear.Text; //评价结果

            // Both range bounds are stored too. When m_lstPlanarLine exists, the controller then
            // copies the charted lines into the same record, so the chart is saved with it.
            p_objRecord.m_strStartDate_dat = m_dtpStartDat.Text;
            p_objRecord.m_strEndDat_dat = m_dtpEndDat.Text;

            //保存绘制图形 把图表展示的数据保存
            if (m_lstPlanarLine != null)
                m_objController.m_mthChangePlanarLineToVO(m_lstPlanarLine.ToArray(), ref p_objRecord);
        }

        /// <summary>
        /// 设置评价内容
        /// </summary>
        internal void m_mthSetAppraiseVO(clsEffectAppraise_VO p_objRecord)
        {
            // Tag holds the appraisal being shown until m_mthClearAppraise sets it back to null.
            m_dtpStartDat.Tag = p_objRecord;
            m_dtpStartDat.Text = p_objRecord.m_strStartDate_dat;
            m_dtpEndDat.Text = p_objRecord.m_strEndDat_dat;
            m_txtDgvSyndrome.Text = p_objRecord.m_strSYNDROME_VCHR;
            m_cboGradeByYear.Text = p_objRecord.m_strAPPRISERESULT_VCHR;

            //画图表
            if (m_lstPlanarLine == null) m_lstPlanarLine = new List<clsNewPlanarLine>();
            else m_lstPlanarLine.Clear();
            // The list is created on first use and otherwise emptied, then the controller fills it
            // from the record. After that the chart is redrawn from it.
            m_objController.m_mthChangeVOToPlanarLine(p_objRecord, ref m_lstPlanarLine);
            m_objController.m_mthCreateChart(m_zedGraph, _m_objTitle, _m_objXTitle, _m_objYTitle, m_lstPlanarLine, _m_blnIsNeedLimit, _m_dblLowLimit, _m_dblUpperLimit);
        }

        /// <summary>
        /// 历史评价表
        /// </summary>
        private void m_cboHistoryGreadYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a history appraisal loads it with its chart. An empty selection clears the
            // appraisal area instead.
            if (m_cboHistoryGreadYear.SelectedValue!=null)
            {
                clsEffectAppraise_VO m_clsEffectAppraise_VO = m_cboHistoryGreadYear.SelectedValue as clsEffectAppraise_VO;
                m_mthSetAppraiseVO(m_clsEffectAppraise_VO);
            }
            else
            {
                m_mthClearAppraise();
            }
        }

        /// <summary>
        /// 画图用日期改变处理
        /// </summary>
        private void m_dtpGradeDate_Leave(object sender, EventArgs e)
        {
            // The current chronic-disease main record is required, because both the complication
            // filter and the appraisal lookup use its sequence id.
            if (m_objController.m_objCurrentMain == null) return;

            // Nothing is recalculated until both month fields are filled.
            if (m_dtpStartDat.Text == "    年  月" ||
                m_dtpEndDat.Text == "    年  月")
            {
                return;
            }

            //查找这段时间内是否有并发症
            if (m_objController.m_dtSyndrome != null &&
                m_objController.m_dtSyndrome.Rows.Count > 0)
            {
                // The row filter covers the current record's complications from day 1 of the start
                // month up to, but not including, day 1 of the month after the end month. A start
                // month M and end month N therefore include every day of N.
                string strFind = "chroniceid_int = " + m_objController.m_objCurrentMain.m_lngSeqId.ToString() + 
                    " and syndate_dat >= '" + Convert.ToDateTime(m_dtpStartDat.Text).ToString("yyyy-MM-01 00:00:00") +"'" +
                    " and syndate_dat < '" + Convert.ToDateTime(m_dtpEndDat.Text).AddMonths(1).ToString("yyyy-MM-01 00:00:00")+ "'";
                // CurrentRows leaves out rows deleted in the grid, so removed complications no
                // longer appear in the summary.
                DataView dv = new DataView(m_objController.m_dtSyndrome,
                                                        strFind,
                                                        null,
                                                        DataViewRowState.CurrentRows);
                // The filter string is reused as the accumulator for complication names. When no
                // row matches, the summary box ends up empty.
                strFind = string.Empty;
                if (dv != null && dv.Count > 0)
                {
                    DataRow[] drSet = null;
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // Each complication id is looked up in the dictionary table. The first
                        // matching row's name is appended with "; ", and ids with no dictionary
                        // row are skipped.
                        drSet = m_objController.m_dtDictSet.Select("dictseqid_chr = " + dv[i]["syndrome_int"].ToString());
                        if (drSet != null && drSet.Length > 0)
                        {
                            strFind += drSet[0]["dictname_vchr"].ToString() + "; ";
                        }
                    }
                }
                // This runs only when the complication table has rows; otherwise the summary text
                // keeps its previous value.
                m_txtDgvSyndrome.Text = strFind;
            }

            // A date that does not parse leaves DateTime.MinValue, which still yields a yyyyMM key
            // for the lookup.
            DateTime dtStart, dtEnd;
            DateTime.TryParse(m_dtpStartDat.Text, out dtStart);
            DateTime.TryParse(m_dtpEndDat.Text, out dtEnd);

            // Appraisals are matched by start month, end month and main record id, and the
            // controller returns a list index.
            int i1 = m_objController.m_intFindAppraiseIndex(m_objController.m_lstAppraise_VO,
                                                          dtStart.ToString("yyyyMM"),
                                                          dtEnd.ToString("yyyyMM"),
                                                          m_objController.m_objCurrentMain.m_lngSeqId);
            // A negative index means no saved appraisal covers this range, and the form is left as
            // the user typed it.
            if (i1 < 0) return;

            // The handler is called directly after selecting, so the view and chart reload even
            // when setting SelectedValue raises no event. The handler does not use its arguments,
            // so nulls are passed.
            m_cboHistoryGreadYear.SelectedValue = m_objController.m_lstAppraise_VO[i1];
            m_cboHistoryGreadYear_SelectedIndexChanged(null,null); //图形刷新
        } 

        /// <summary>
        /// 图形保存为图片
        /// </summary>
        private void m_cmdSaveImage_Click(object sender, EventArgs e)
        {
            //直接保存为图片
            m_zedGraph.SaveAs();
        }

        #region 新增弹出界面

        /// <summary>
        /// 焦虑选项变动事件
        /// </summary>
        private void m_rdbCerUnease0_CheckedChanged(object sender, EventArgs e)
        {
            // Couples the answers: an anxiety score of 0 forces a cooperation score of 0, and any
            // other anxiety choice forces cooperation to 1.
            if (m_rdbCerUnease0.Checked)                                     //焦虑0分 合作能力为0分
            {
                m_rdbCerCooperate0.Checked = true;
            }
            else
            {
                m_rdbCerCooperate1.Checked = true;
            }

            // The spirit score is then adjusted for the anxiety button itself, using the same
            // sender and checked state.
            m_mthMainMark_Changed(sender,e);
        }

        /// <summary>
        /// 新增事件
        /// </summary>
        private void tlsNew_Click(object sender, EventArgs e)
        {
            // Creating a new entry is left to the controller, with the argument 1.
            m_objController.m_mthAddNew(1);
        }

        /// <summary>
        /// 慢病健康干预流程
        /// </summary>
        private void m_tslChroniceReport_Click(object sender, EventArgs e)
        {
            // The controller rebuilds the intervention-flow view.
            m_objController.m_mthInitView();
        }

        /// <summary>
        /// 未到访名单
        /// </summary>
        private void tlsUnReport_Click(object sender, EventArgs e)
        {
             // The dialog is modal and is disposed as soon as it closes.
             frmUnReportChronic frmUnReport = new frmUnReportChronic();
            frmUnReport.ShowDialog();
            frmUnReport.Dispose();
        }

        /// <summary>
        /// 单击单元格时
        /// </summary>
        private void m_dgvSyndrome_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // BeginEdit(false) starts editing the current cell without selecting its text. An
            // empty grid is skipped.
            if(m_dgvSyndrome.RowCount>0)
            m_dgvSyndrome.BeginEdit(false);
        }

        /// <summary>
        /// 并发症新增
        /// </summary>
        private void m_cmdSynDromeAdd_Click(object sender, EventArgs e)
        {
            // Adding a row needs both a current inhabitant and a current main record, since the
            // new row is keyed by both.
            if (m_objController.m_objCurrentIn == null || m_objController.m_objCurrentMain == null) return;
            // Only the two key columns are filled; the user enters the rest in the grid.
            DataRow drNew = m_objController.m_dtSyndrome.NewRow();
            drNew["inhabitantid_vchr"] = m_objController.m_objCurrentIn.m_strInhabitantID;
            drNew["chroniceid_int"] = m_objController.m_objCurrentMain.m_lngSeqId;
            m_objController.m_dtSyndrome.Rows.Add(drNew);

            // The grid is bound again to the controller's shared table, so the new row appears at
            // once.
            m_dgvSyndrome.DataSource = m_objController.m_dtSyndrome;
        }

        /// <summary>
        /// 并发症删除
        /// </summary>
        private void m_cmdSynDromeDel_Click(object sender, EventArgs e)
        {

            // Deleting needs the same current inhabitant and main record as adding.
            if (m_objController.m_objCurrentIn == null || m_objController.m_objCurrentMain == null) return;
            // Without a current row the user is told to pick one, and nothing is removed.
            if (m_dgvSyndrome.CurrentRow == null)
            {
                MessageBox.Show("请选择要删除的并发症记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The current grid row is removed from the grid bound to the controller's table.
            m_dgvSyndrome.Rows.Remove(m_dgvSyndrome.CurrentRow);


        }

        /// <summary>
        /// 并发症表格数据错误
        /// </summary>
        private void m_dgvSyndrome_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Data errors in the first column are absorbed without any message.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                return;
            }
            // Errors in other columns show the exception's message.
            MessageBox.Show(e.Exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        #endregion

        #region 问卷界面新增函数
        /// <summary>
        /// 前糖尿病其它
        /// </summary>
        private void m_chk_QT_CheckedChanged(object sender, EventArgs e)
        {
            // "Other" pattern: checking enables the free-text box and focuses it.
            if (m_chk_QT.Checked)
            {
                m_txt_QT.Enabled = true;
                m_txt_QT.Focus();
            }
            else
            {
                // Unchecking clears the text before disabling, so no leftover entry remains in the
                // disabled box.
                m_txt_QT.Text = "";
                m_txt_QT.Enabled = false;
            }
        }

        /// <summary>
        /// 病患者是否患过集中其它
        /// </summary>
        private void m_chkBFZ_W_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the "none" box unchecks and disables each specific complication box, making
            // "none" exclusive.
            if (m_chkBFZ_W.Checked)
            {
                m_chkBFZ_QXXCZ.Checked = false;
                m_chkBFZ_QXXCZ.Enabled = false;
                m_chkBFZ_NCX.Checked = false;
                m_chkBFZ_NCX.Enabled = false;
                m_chkBFZ_SGNSJ.Checked = false;
                m_chkBFZ_SGNSJ.Enabled = false;
                m_chkBFZ_TIA.Checked = false;
                m_chkBFZ_TIA.Enabled = false;
                m_chkBFZ_XJGS.Checked = false;
                m_chkBFZ_XJGS.Enabled = false;
                m_chkBFZ_XJT.Checked = false;
                m_chkBFZ_XJT.Enabled = false;
                m_chkBFZ_XLSJ.Checked = false;
                m_chkBFZ_XLSJ.Enabled = false;
                m_chkBFZ_GXYSB.Checked = false;
                m_chkBFZ_GXYSB.Enabled = false;
            }
            else
            {
                // Unchecking "none" only re-enables the boxes; earlier selections are not
                // restored.
                m_chkBFZ_QXXCZ.Enabled = true;
                m_chkBFZ_NCX.Enabled = true;
                m_chkBFZ_SGNSJ.Enabled = true;
                m_chkBFZ_TIA.Enabled = true;
                m_chkBFZ_XJGS.Enabled = true;
                m_chkBFZ_XJT.Enabled = true;
                m_chkBFZ_XLSJ.Enabled = true;
                m_chkBFZ_GXYSB.Enabled = true;
            }
        }

        /// <summary>
        /// 随访方法电话
        /// </summary>
        private void m_rdbSFFL_DH_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 并发症发生状况其它
        /// </summary>
        private void m_chkBGZFY_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Same "other" pattern for the complication-status free text.
            if (m_chkBGZFY_QT.Checked)
            {
                m_txtBGZFY_QT.Enabled = true;
                m_txtBGZFY_QT.Focus();
            }
            else
            {
                // Text is cleared before the box is disabled.
                m_txtBGZFY_QT.Text = "";
                m_txtBGZFY_QT.Enabled = false;
            }
        }

        /// <summary>
        /// 非药物治疗情况
        /// </summary>
        private void m_chkFYWZL_W_CheckedChanged(object sender, EventArgs e)
        {
            // "None" for non-drug treatment: every specific treatment box is unchecked and
            // disabled.
            if (m_chkFYWZL_W.Checked)
            {
                m_chkFYWZL_XY.Checked = false;
                m_chkFYWZL_XY.Enabled = false;
                m_chkFYWZL_TYYD.Checked = false;
                m_chkFYWZL_TYYD.Enabled = false;
                m_chkFYWZL_QT.Checked = false;
                m_chkFYWZL_QT.Enabled = false;
                m_chkFYWZL_JY.Checked = false;
                m_chkFYWZL_JY.Enabled = false;
                m_chkFYWZL_JSZF.Checked = false;
                m_chkFYWZL_JSZF.Enabled = false;
                m_chkFYWZL_JQTZ.Checked = false;
                m_chkFYWZL_JQTZ.Enabled = false;
                m_chkFYWZL_JJ.Checked = false;
                m_chkFYWZL_JJ.Enabled = false;
                m_chkFYWZL_FSXQ.Checked = false;
                m_chkFYWZL_FSXQ.Enabled = false;
            }
            else
            {
                // Re-enables the treatment boxes without re-checking them.
                m_chkFYWZL_XY.Enabled = true;
                m_chkFYWZL_TYYD.Enabled = true;
                m_chkFYWZL_QT.Enabled = true;
                m_chkFYWZL_JY.Enabled = true;
                m_chkFYWZL_JSZF.Enabled = true;
                m_chkFYWZL_JQTZ.Enabled = true;
                m_chkFYWZL_JJ.Enabled = true;
                m_chkFYWZL_FSXQ.Enabled = true;
            }
        }

        /// <summary>
        /// 是否转诊其它
        /// </summary>
        private void m_chkZZMD_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike most "other" boxes, this one enables the text box without moving focus to it.
            if (m_chkZZMD_QT.Checked)
            {
                m_txtZZMD_QT.Enabled = true;
            }
            else
            {
                m_txtZZMD_QT.Text = "";
                m_txtZZMD_QT.Enabled = false;
            }
        }

        /// <summary>
        /// 转诊类型
        /// </summary>
        private void m_rdbFY_BGZFY_CheckedChanged(object sender, EventArgs e)
        {
            // The detail panel is usable only while this option is checked.
            if (m_rdbFY_BGZFY.Checked)
            {
                m_pnlFYQK_BGZ.Enabled = true;
            }
            else
            {
                m_pnlFYQK_BGZ.Enabled = false;
                // On uncheck the panel's check boxes are passed to m_mthClearCheck_checkbox, and
                // the linked free text is emptied.
                Control[] ctr = new Control[] { m_chkBGZFY_JJYY, m_chkBGZFY_WJ, m_chkBGZFY_BLFY, m_chkBGZFY_PYBFB, m_chkBGZFY_BXY, m_chkBGZFY_QT };
                m_mthClearCheck_checkbox(ctr);
                m_txtBGZFY_QT.Text = "";
            }
        }

        /// <summary>
        /// 治疗原因明确
        /// </summary>
        private void m_rdbZZ_S_CheckedChanged(object sender, EventArgs e)
        {
            // The reason and purpose panels are enabled together only while "yes" is checked.
            if (m_rdbZZ_S.Checked)
            {
                m_pnlZZYY.Enabled = true;
                m_pnlZZMD.Enabled = true;
            }
            else
            {
                m_pnlZZYY.Enabled = false;
                m_pnlZZMD.Enabled = false;
                Control[] ctr = new Control[] { m_chkZZYY_FHTJ, m_chkZZYY_HZYQ };
                m_mthClearCheck_checkbox(ctr);
                // The purpose boxes are handed over as a second group, and the "other" text is
                // emptied as well.
                Control[] ctr1 = new Control[] { m_chkZZMD_MQZD, m_chkZZMD_YNZZ, m_chkZZMD_TZZLFA, m_chkZZMD_HYJC, m_chkZZMD_ZKSF, m_chkZZMD_QT };
                m_mthClearCheck_checkbox(ctr1);
                m_txtZZMD_QT.Text = "";
            }
        }

        /// <summary>
        /// 2型随访其它
        /// </summary>
        private void m_chkTNBZZ_QT_CheckedChanged(object sender, EventArgs e)
        {
            // The "other" entry here is a combo box, which is enabled and focused when checked.
            if (m_chkTNBZZ_QT.Checked)
            {
                m_cboTNBVisitZZQT.Enabled = true;
                m_cboTNBVisitZZQT.Focus();
            }
            else
            {
                // Unchecking empties the combo text before disabling it.
                m_cboTNBVisitZZQT.Text = "";
                m_cboTNBVisitZZQT.Enabled = false;
            }
        }

        /// <summary>
        /// 病患者是否患过集中其它
        /// </summary>
        private void m_chkTNBBFZ_W_CheckedChanged(object sender, EventArgs e)
        {
            // "None" for type-2 complications: the six specific boxes are unchecked and disabled.
            if (m_chkTNBBFZ_W.Checked)
            {
                m_chkTNBBFZ_TZZD.Checked = false;
                m_chkTNBBFZ_TZZD.Enabled = false;
                m_chkTNBBFZ_GSHM.Checked = false;
                m_chkTNBBFZ_GSHM.Enabled = false;
                m_chkTNBBFZ_SDWL.Checked = false;
                m_chkTNBBFZ_SDWL.Enabled = false;
                m_chkTNBBFZ_SWMGB.Checked = false;
                m_chkTNBBFZ_SWMGB.Enabled = false;
                m_chkTNBBFZ_SB.Checked = false;
                m_chkTNBBFZ_SB.Enabled = false;
                m_chkTNBBFZ_WXGGB.Checked = false;
                m_chkTNBBFZ_WXGGB.Enabled = false;
            }
            else
            {
                // Re-enabling leaves the boxes unchecked.
                m_chkTNBBFZ_WXGGB.Enabled = true;
                m_chkTNBBFZ_SB.Enabled = true;
                m_chkTNBBFZ_SWMGB.Enabled = true;
                m_chkTNBBFZ_SDWL.Enabled = true;
                m_chkTNBBFZ_GSHM.Enabled = true;
                m_chkTNBBFZ_TZZD.Enabled = true;
            }
        }

        /// <summary>
        /// 随访方法电话
        /// </summary>
        private void m_rdbTNBSFFL_DH_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 并发症发生状况其它
        /// </summary>
        private void m_chkTNBBGZFY_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the free text and focuses it.
            if (m_chkTNBBGZFY_QT.Checked)
            {
                m_txtTNBBGZFY_QT.Enabled = true;
                m_txtTNBBGZFY_QT.Focus();
            }
            else
            {
                // Unchecking disables the text box but keeps its text.
                m_txtTNBBGZFY_QT.Enabled = false;
            }
        }

        /// <summary>
        /// 非药物治疗情况选无
        /// </summary>
        private void m_chkTNBFYWZL_W_CheckedChanged(object sender, EventArgs e)
        {
            // All five specific boxes are unchecked first, then disabled.
            if (m_chkTNBFYWZL_W.Checked)
            {
                m_chkTNBFYWZL_LGQX.Checked = false;
                m_chkTNBFYWZL_SDDL.Checked = false;
                m_chkTNBFYWZL_JYJ.Checked = false;
                m_chkTNBFYWZL_JQYY.Checked = false;
                m_chkTNBFYWZL_QT.Checked = false;
                m_chkTNBFYWZL_LGQX.Enabled = false;
                m_chkTNBFYWZL_SDDL.Enabled = false;
                m_chkTNBFYWZL_JYJ.Enabled = false;
                m_chkTNBFYWZL_JQYY.Enabled = false;
                m_chkTNBFYWZL_QT.Enabled = false;
            }
            else
            {
                // Unchecking "none" re-enables the five boxes, which stay unchecked.
                m_chkTNBFYWZL_LGQX.Enabled = true;
                m_chkTNBFYWZL_SDDL.Enabled = true;
                m_chkTNBFYWZL_JYJ.Enabled = true;
                m_chkTNBFYWZL_JQYY.Enabled = true;
                m_chkTNBFYWZL_QT.Enabled = true;
            }
        }

        /// <summary>
        /// 是否转诊其它
        /// </summary>
        private void m_chkTNBZZMD_QT_CheckedChanged(object sender, EventArgs e)
        {
            // "Other" pattern for the type-2 referral purpose, with focus moved to the text box.
            if (m_chkTNBZZMD_QT.Checked)
            {
                m_txtTNBZZMD_QT.Enabled = true;
                m_txtTNBZZMD_QT.Focus();
            }
            else
            {
                m_txtTNBZZMD_QT.Text = "";
                m_txtTNBZZMD_QT.Enabled = false;
            }
        }

        /// <summary>
        /// 2型转诊类型
        /// </summary>
        private void m_rdbTNBFY_BGZ_CheckedChanged(object sender, EventArgs e)
        {
            // panel20 is enabled only while this option is checked.
            if (m_rdbTNBFY_BGZ.Checked)
            {
                panel20.Enabled = true;
            }
            else
            {
                panel20.Enabled = false;
                // On uncheck its check boxes are passed to m_mthClearCheck_checkbox, and the
                // "other" text is emptied.
                Control[] ctr = new Control[] { m_chkTNBBGZFY_JJYY, m_chkTNBBGZFY_WJ, m_chkTNBBGZFY_BLFY, m_chkTNBBGZFY_PYBFB, m_chkTNBBGZFY_BXY, m_chkTNBBGZFY_QT };
                m_mthClearCheck_checkbox(ctr);
                m_txtTNBBGZFY_QT.Text = "";
            }
        }

        /// <summary>
        /// 2型治疗原因明确
        /// </summary>
        private void m_rdbTNBZZ_S_CheckedChanged(object sender, EventArgs e)
        {
            // panel27 and panel26 are enabled together only while "yes" is checked.
            if (m_rdbTNBZZ_S.Checked)
            {
                panel27.Enabled = true;
                panel26.Enabled = true;
            }
            else
            {
                panel27.Enabled = false;
                panel26.Enabled = false;
                Control[] ctr = new Control[] { m_chkTNBZZ_FHTJ, m_chkTNBZZ_HZYQ };
                m_mthClearCheck_checkbox(ctr);
                // The purpose boxes, including the "other" box, are handed over together, and the
                // "other" text is emptied.
                Control[] ctr1 = new Control[] { m_chkTNBZZ_MQZD, m_chkTNBZZ_YNZZ, m_chkTNBZZ_TZFA, m_chkTNBZZ_HYJC, m_chkTNBZZ_ZKSF, m_chkTNBZZMD_QT };
                m_mthClearCheck_checkbox(ctr1);
                m_txtTNBZZMD_QT.Text = "";
            }
        }

        /// <summary>
        /// 高血压随访其它
        /// </summary>
        private void m_chkGXBZZ_QT_CheckedChanged(object sender, EventArgs e)
        {
            // "Other" pattern for the hypertension follow-up text box.
            if (m_chkGXBZZ_QT.Checked)
            {
                m_txtGXBZZ_QT.Enabled = true;
                m_txtGXBZZ_QT.Focus();
            }
            else
            {
                m_txtGXBZZ_QT.Text = "";
                m_txtGXBZZ_QT.Enabled = false;
            }
        }

        /// <summary>
        /// 高血压随访方法
        /// </summary>
        private void m_rdbGXBSFFL_DH_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 高血压并发症
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            // panel32 is usable only while radioButton5 is checked.
            if (radioButton5.Checked)
            {
                panel32.Enabled = true;
            }
            else
            {
                panel32.Enabled = false;
                // On uncheck checkBox23 to checkBox28 go to m_mthClearCheck_checkbox, and textBox3
                // is emptied.
                Control[] ctr = new Control[] { checkBox28, checkBox27, checkBox26, checkBox25, checkBox24, checkBox23 };
                m_mthClearCheck_checkbox(ctr);
                textBox3.Text = "";
            }
        }

        /// <summary>
        /// 高血压非药物治疗其它
        /// </summary>
        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox23 controls textBox3: checking enables and focuses it, and unchecking clears
            // and disables it.
            if (checkBox23.Checked)
            {
                textBox3.Enabled = true;
                textBox3.Focus();
            }
            else
            {
                textBox3.Text = "";
                textBox3.Enabled = false;
            }
        }
        #endregion
    }
}
