/*
 * Handles the print button, page rendering, form toggles, and several selection and query events
 * of the chronic-disease management control. Printing reads the caption of the selected tab in
 * m_tabHypertension and a system setting fetched through m_objController. It then picks a matching
 * print tool, fills it with the current resident and the chosen visit record, and starts printing;
 * the PrintPage override hands each page to the same tool held in objPrintTool. The history combo
 * handlers store the selected record's sequence id in the combo's Tag, and the print handler
 * treats a null Tag as no record chosen. The follow-up query dialogs set M_objCurrentMember, which
 * the print handler requires before it does anything.
 */
#region namespace
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
#endregion

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民慢性病管理
    /// </summary>
    public partial class ctlChronicManageMain : CommunitySystem.ctlCSBaseControl
    {
        #region 打印处理
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // A resident must be selected first; M_objCurrentMember is filled by other handlers,
            // for instance the two follow-up dialog handlers at the end.
            if (M_objCurrentMember == null)
            {
                MessageBox.Show("请先选择慢病居民！", "居民慢性病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The switch below dispatches on the tab's visible Text, so a tab caption must match a
            // case label exactly, parentheses included; any other caption falls through to the
            // default message.
            TabPage tab = m_tabHypertension.SelectedTab;
            long lngRes = 0;
            // lngRes receives a system function setting identified by the two codes and chooses
            // the print layout family. For most disease tabs, 0 selects the plain tool and any
            // other value selects the suffixed tool, while the two "(国标)" tabs test for 2 instead.
            // Example: a setting of 1 prints the "糖尿病患者随访记录" tab with
            // clsTNBVisitServiceRecordPrintTool_GF, but prints the "糖尿病患者随访记录(国标)" tab with
            // clsTNBVisitRecordPrintTool.
            m_objController.m_lngGetSystemFunctionSettingOutStatus(out lngRes, "1703", "0017");
            switch (tab.Text)
            {
                #region 慢病主流程打印
                case "问题描述":
                    break;
                case "病情流程":
                    break;
                case "防治效果评价":
                    if (m_cboHistoryGreadYear.Tag == null)
                    {
                        MessageBox.Show("该病人暂无防治效果评价记录", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    break;
                #endregion

                #region 病种随访打印
                // Tumor follow-up: both branches require a non-null m_cboZLVisitRecord.Tag. They
                // differ only in the tool class and in whether M_objCurrentMember is passed to
                // m_mthSetPrintInfo.
                case "肿瘤患者随访记录":
                    #region MyRegion
                    if (lngRes == 0)
                    {
                        #region MyRegion
                        // Return here and break in other cases end the handler identically, since
                        // nothing runs after the switch.
                        if (m_cboZLVisitRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // objPrintTool is reused between clicks. A new tool is built only when
                            // m_blnTNBPrintTool is false or the cached instance is a different
                            // class, so switching tabs or settings replaces it while repeated
                            // prints of the same kind keep the initialised instance.
                            // m_mthInitPrintTool(null) runs once per new instance.
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsZLVisitRecordPrintTool))
                            {
                                objPrintTool = new clsZLVisitRecordPrintTool();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            // m_mthGetZLVisitRecordVO takes the variable by ref and may replace
                            // it; a null result silently cancels the print, with no message.
                            clsZLVisitRecordVO objZLVisitRecordVO = new clsZLVisitRecordVO();
                            m_mthGetZLVisitRecordVO(ref objZLVisitRecordVO);
                            if (objZLVisitRecordVO == null)
                                return;
                            ((clsZLVisitRecordPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, M_objCurrentMember, objZLVisitRecordVO, m_objEditDrugController.m_ListRecord);

                            // Order matters: print info is set before m_mthInitPrintContent builds
                            // the content. Only then does base.m_mthStartPrint start the print
                            // run, whose pages come back through m_pdtPintDocument_PrintPage to
                            // this same objPrintTool.
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                        #endregion
                    }
                    else
                    {
                        if (m_cboZLVisitRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // With a non-zero setting the _LJ tool is used; its m_mthSetPrintInfo
                            // takes only the inhabitant, the record and the drug list from
                            // m_objEditDrugController, without the member object.
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsZLVisitRecordPrintTool_LJ))
                            {
                                objPrintTool = new clsZLVisitRecordPrintTool_LJ();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            // Same ref-fill and null-cancel rule as the setting-0 branch.
                            clsZLVisitRecordVO objZLVisitRecordVO = new clsZLVisitRecordVO();
                            m_mthGetZLVisitRecordVO(ref objZLVisitRecordVO);
                            if (objZLVisitRecordVO == null)
                                return;
                            ((clsZLVisitRecordPrintTool_LJ)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, objZLVisitRecordVO, m_objEditDrugController.m_ListRecord);

                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }

                    #endregion
                    break;

                // Stroke follow-up uses the same pattern as the tumor case, keyed on
                // m_cboNCZVisitRecord.Tag and the NCZ tool classes, with m_mthGetNCZVisitRecordVO
                // supplying the record.
                case "脑卒中患者随访记录":
                    if (lngRes == 0)
                    {

                        #region MyRegion
                        if (m_cboNCZVisitRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsNCZVisitRecordPrintTool))
                            {
                                objPrintTool = new clsNCZVisitRecordPrintTool();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }
                            // If the ref call leaves the variable null, nothing is printed and no
                            // message is shown.
                            clsNCZVisitRecordVO objGXBVisitRecordVO = new clsNCZVisitRecordVO();
                            m_mthGetNCZVisitRecordVO(ref objGXBVisitRecordVO);
                            if (objGXBVisitRecordVO == null)
                                return;
                            ((clsNCZVisitRecordPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, M_objCurrentMember, objGXBVisitRecordVO, m_objEditDrugController.m_ListRecord);

                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }

                        #endregion
                    }
                    else
                    {
                        if (m_cboNCZVisitRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // The _LJ variant again receives no M_objCurrentMember.
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsNCZVisitRecordPrintTool_LJ))
                            {
                                objPrintTool = new clsNCZVisitRecordPrintTool_LJ();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            clsNCZVisitRecordVO objZLVisitRecordVO = new clsNCZVisitRecordVO();
                            m_mthGetNCZVisitRecordVO(ref objZLVisitRecordVO);
                            if (objZLVisitRecordVO == null)
                                return;
                            ((clsNCZVisitRecordPrintTool_LJ)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, objZLVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    break;
                // Coronary heart disease follow-up: same scheme, keyed on
                // m_cboGXBHistoryRecord.Tag and the GXB tool classes.
                case "冠心病患者随访记录":
                    if (lngRes == 0)
                    {
                        if (m_cboGXBHistoryRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        else
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsGXBVisitRecordPrintTool))
                            {
                                objPrintTool = new clsGXBVisitRecordPrintTool();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }
                            // m_mthGetGXBVisitRecordVO fills the record; a null result ends the
                            // handler without printing.
                            clsGXBVisitRecordVO objGXBVisitRecordVO = new clsGXBVisitRecordVO();
                            m_mthGetGXBVisitRecordVO(ref objGXBVisitRecordVO);
                            if (objGXBVisitRecordVO == null)
                                return;
                            ((clsGXBVisitRecordPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, M_objCurrentMember, objGXBVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }

                    }
                    else
                    {
                        if (m_cboGXBHistoryRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        else
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsGXBVisitRecordPrintTool_LJ))
                            {
                                objPrintTool = new clsGXBVisitRecordPrintTool_LJ();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }
                            clsGXBVisitRecordVO objGXBVisitRecordVO = new clsGXBVisitRecordVO();
                            m_mthGetGXBVisitRecordVO(ref objGXBVisitRecordVO);
                            if (objGXBVisitRecordVO == null)
                                return;
                            ((clsGXBVisitRecordPrintTool_LJ)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, objGXBVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    break;
                // Diabetes follow-up: setting 0 uses clsDMVisitServiceRecordPrintTool with the
                // member object, and any other value uses clsTNBVisitServiceRecordPrintTool_GF
                // without it.
                case "糖尿病患者随访记录":
                    #region MyRegion
                    if (lngRes == 0)
                    {
                        if (m_cboTNBHistoryRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        else
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsDMVisitServiceRecordPrintTool))
                            {
                                objPrintTool = new clsDMVisitServiceRecordPrintTool();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }
                            // The record comes from m_mthGetTNBVisitRecordVO; the member object is
                            // passed only in this setting-0 branch.
                            clsTNBVisitRecordVO objTNBVisitRecordVO = new clsTNBVisitRecordVO();
                            m_mthGetTNBVisitRecordVO(ref objTNBVisitRecordVO);
                            if (objTNBVisitRecordVO == null)
                                return;
                            ((clsDMVisitServiceRecordPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, M_objCurrentMember, objTNBVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }

                    }
                    else
                    {
                        if (m_cboTNBHistoryRecord.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        else
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsTNBVisitServiceRecordPrintTool_GF))
                            {
                                objPrintTool = new clsTNBVisitServiceRecordPrintTool_GF();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }
                            clsTNBVisitRecordVO objTNBVisitRecordVO = new clsTNBVisitRecordVO();
                            m_mthGetTNBVisitRecordVO(ref objTNBVisitRecordVO);
                            if (objTNBVisitRecordVO == null)
                                return;
                            ((clsTNBVisitServiceRecordPrintTool_GF)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, objTNBVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    #endregion
                    break;

                // National-standard diabetes tab: the Tag of m_cboTNBVisitHistory is set by
                // m_cboTNBVisitHistory_SelectedIndexChanged. Unlike the tabs above, no single
                // record is read from the form. The tool receives the controller's whole
                // m_lstTNBVisitRecord_VO list and the m_objVisitRecordDrugVOArr drug array.
                case "糖尿病患者随访记录(国标)":
                    if (m_cboTNBVisitHistory.Tag == null)
                    {
                        MessageBox.Show("该病人暂无随访记录或没选择", "糖尿病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    else
                    {
                        // Only the exact setting value 2 selects the _CS tool; 0, 1 or any other
                        // value falls to clsTNBVisitRecordPrintTool.
                        if (lngRes == 2)
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsTNBVisitRecordPrintTool_CS))
                            {
                                objPrintTool = new clsTNBVisitRecordPrintTool_CS();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            ((clsTNBVisitRecordPrintTool_CS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, m_objController.m_lstTNBVisitRecord_VO, m_objVisitRecordDrugVOArr);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                        else
                        {
                            // Any setting other than 2 reuses or creates a
                            // clsTNBVisitRecordPrintTool, following the same cached-instance rule
                            // as the other cases.
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsTNBVisitRecordPrintTool))
                            {
                                objPrintTool = new clsTNBVisitRecordPrintTool();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            ((clsTNBVisitRecordPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, m_objController.m_lstTNBVisitRecord_VO, m_objVisitRecordDrugVOArr);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    break;


                // Hypertension follow-up: both branches call m_mthSetPrintInfo without the member
                // object, so the setting only decides between clsGXYVisitRecordPrintTool and the
                // _GF tool.
                case "高血压患者随访记录":
                    if (lngRes == 0)
                    {
                        if (m_cboCheckedHistory.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        else
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsGXYVisitRecordPrintTool))
                            {
                                objPrintTool = new clsGXYVisitRecordPrintTool();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }
                            clsGXYVisitRecordVO objTNBVisitRecordVO = new clsGXYVisitRecordVO();
                            m_mthGetGXYVisitRecordVO(ref objTNBVisitRecordVO);
                            if (objTNBVisitRecordVO == null)
                                return;
                            ((clsGXYVisitRecordPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, objTNBVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    else
                    {
                        if (m_cboCheckedHistory.Tag == null)
                        {
                            MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                        else
                        {

                            if (!m_blnTNBPrintTool || !(objPrintTool is clsGXYVisitRecordPrintTool_GF))
                            {
                                objPrintTool = new clsGXYVisitRecordPrintTool_GF();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            clsGXYVisitRecordVO objTNBVisitRecordVO = new clsGXYVisitRecordVO();
                            m_mthGetGXYVisitRecordVO(ref objTNBVisitRecordVO);
                            if (objTNBVisitRecordVO == null)
                                return;
                            ((clsGXYVisitRecordPrintTool_GF)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, objTNBVisitRecordVO, m_objEditDrugController.m_ListRecord);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    break;

                // National-standard hypertension tab mirrors the diabetes one. It is keyed on
                // m_cboGXYVisitHistory.Tag, set by m_cboGXYVisitHistory_SelectedIndexChanged, and
                // prints the whole m_lstGXYVisitRecord_VO list; 2 selects the _CS tool and every
                // other value selects the _GB tool.
                case "高血压患者随访记录(国标)":
                    if (m_cboGXYVisitHistory.Tag == null)
                    {
                        MessageBox.Show("该病人暂无随访记录或没选择", "慢病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    else
                    {
                        if (lngRes == 2)
                        {
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsGXYVisitRecordPrintTool_CS))
                            {
                                objPrintTool = new clsGXYVisitRecordPrintTool_CS();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            ((clsGXYVisitRecordPrintTool_CS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, m_objController.m_lstGXYVisitRecord_VO, m_objVisitRecordDrugVOArr);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                        else
                        {
                            // Layout used for the national-standard hypertension tab whenever the
                            // setting is not 2.
                            if (!m_blnTNBPrintTool || !(objPrintTool is clsGXYVisitRecordPrintTool_GB))
                            {
                                objPrintTool = new clsGXYVisitRecordPrintTool_GB();
                                objPrintTool.m_mthInitPrintTool(null);
                                m_blnTNBPrintTool = true;
                            }

                            ((clsGXYVisitRecordPrintTool_GB)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, m_objController.m_lstGXYVisitRecord_VO, m_objVisitRecordDrugVOArr);
                            objPrintTool.m_mthInitPrintContent();
                            base.m_mthStartPrint();
                        }
                    }
                    break;

                #endregion

                // Reached for every caption without a matching case, for example a tab whose Text
                // was changed.
                default:
                    MessageBox.Show("请选择你要打印的记录", "居民慢性病管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The print document calls this for each page once base.m_mthStartPrint runs. It
            // relies on m_cmdPrint_Click having created and filled objPrintTool; all page layout
            // and paging decisions live in the tool's m_mthPrintPage.
            objPrintTool.m_mthPrintPage(e);
        }
        #endregion
        
        #region 动态加载自定义表单
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the double-click handler of m_txtInhabitantID with a null sender and null
            // event args, so that handler must keep working without inspecting either argument.
            m_txtInhabitantID_MouseDoubleClick(null, null);
        }        
        #endregion

        #region 高血压随访记录

        /// <summary>
        /// Clearing the radio button disables the three dependent controls and resets them: both
        /// checkboxes are unchecked and the combo text is emptied, so no values stay hidden in a
        /// disabled section. Checking it only re-enables them, without restoring earlier values.
        /// </summary>
        private void m_rdbGXYVisitSFXYZZS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbGXYVisitSFXYZZS.Checked)
            {
                m_ckbGXYVisitZZYYFHZZTJ.Enabled = true;
                m_ckbGXYVisitZZYYHZYQ.Enabled = true;
                m_cboGXYVisitJGJKB.Enabled = true;
            }
            else
            {
                m_ckbGXYVisitZZYYFHZZTJ.Enabled = false;
                m_ckbGXYVisitZZYYHZYQ.Enabled = false;
                m_cboGXYVisitJGJKB.Enabled = false;
                m_ckbGXYVisitZZYYFHZZTJ.Checked = false;
                m_ckbGXYVisitZZYYHZYQ.Checked = false;
                m_cboGXYVisitJGJKB.Text = "";
            }
        }

        /// <summary>
        /// Only toggles Enabled on the combo; any text already chosen stays in place while it is
        /// disabled.
        /// </summary>
        private void m_rdbGXYVisitYWBLFYY_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbGXYVisitYWBLFYY.Checked)
            {
                m_cboGXYVisitYWBLFYYcbo.Enabled = true;
            }
            else
            {
                m_cboGXYVisitYWBLFYYcbo.Enabled = false;
            }
        }

        /// <summary>
        /// Checking m_ckbGXYVisitZZWZZ makes it exclusive: the eight other symptom checkboxes are
        /// first unchecked and then disabled. Unchecking it re-enables them but leaves them
        /// unchecked, so symptoms must be picked again.
        /// </summary>
        private void m_ckbGXYVisitZZWZZ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbGXYVisitZZWZZ.Checked)
            {
                m_ckbGXYVisitZZBCXBZ.Checked = false;
                m_ckbGXYVisitZZHXKN.Checked = false;
                m_ckbGXYVisitZZSZFM.Checked = false;
                m_ckbGXYVisitZZTTTY.Checked = false;
                m_ckbGXYVisitEXOT.Checked = false;
                m_ckbGXYVisitZZXJXM.Checked = false;
                m_ckbGXYVisitZZXZSZ.Checked = false;
                m_ckbGXYVisitZZYHEM.Checked = false;
                m_ckbGXYVisitZZBCXBZ.Enabled = false;
                m_ckbGXYVisitZZHXKN.Enabled = false;
                m_ckbGXYVisitZZSZFM.Enabled = false;
                m_ckbGXYVisitZZTTTY.Enabled = false;
                m_ckbGXYVisitEXOT.Enabled = false;
                m_ckbGXYVisitZZXJXM.Enabled = false;
                m_ckbGXYVisitZZXZSZ.Enabled = false;
                m_ckbGXYVisitZZYHEM.Enabled = false;
            }
            else
            {
                m_ckbGXYVisitZZBCXBZ.Enabled = true;
                m_ckbGXYVisitZZHXKN.Enabled = true;
                m_ckbGXYVisitZZSZFM.Enabled = true;
                m_ckbGXYVisitZZTTTY.Enabled = true;
                m_ckbGXYVisitEXOT.Enabled = true;
                m_ckbGXYVisitZZXJXM.Enabled = true;
                m_ckbGXYVisitZZXZSZ.Enabled = true;
                m_ckbGXYVisitZZYHEM.Enabled = true;
            }
        }

        /// <summary>
        /// The null check skips moments with no selection, which can also occur while the combo is
        /// being bound. SelectedValue is expected to be a clsGXYVisitRecordVO itself, not a key.
        /// </summary>
        private void m_cboGXYVisitHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboGXYVisitHistory.SelectedValue != null)
            {
                clsGXYVisitRecordVO objRecordVO = m_cboGXYVisitHistory.SelectedValue as clsGXYVisitRecordVO;
                // The sequence id in the combo's Tag is what m_cmdPrint_Click tests on the "(国标)"
                // hypertension tab. The whole record is kept on the date picker's Tag before
                // m_mthSetGXYVisitRecordView fills the form from it.
                m_cboGXYVisitHistory.Tag = objRecordVO.m_lngSEQID_INT;
                m_dtpGXYVisitTime.Tag = objRecordVO;
                m_mthSetGXYVisitRecordView(objRecordVO);
            }
        }
        #endregion

        #region 糖尿病患者随访记录(国标)

        /// <summary>
        /// Diabetes counterpart of m_rdbGXYVisitSFXYZZS_CheckedChanged: disabling also unchecks the
        /// two checkboxes and empties the combo text.
        /// </summary>
        private void m_rdbTNBVisitSFXYZZS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbTNBVisitSFXYZZS.Checked)
            {
                m_ckbTNBVisitZZYYFHZZTJ.Enabled = true;
                m_ckbTNBVisitZZYYHZYQ.Enabled = true;
                m_cboTNBVisitJGJKB.Enabled = true;
            }
            else
            {
                m_ckbTNBVisitZZYYFHZZTJ.Enabled = false;
                m_ckbTNBVisitZZYYHZYQ.Enabled = false;
                m_cboTNBVisitJGJKB.Enabled = false;
                m_ckbTNBVisitZZYYFHZZTJ.Checked = false;
                m_ckbTNBVisitZZYYHZYQ.Checked = false;
                m_cboTNBVisitJGJKB.Text = "";
            }
        }

        /// <summary>
        /// Unlike the hypertension version, clearing this radio button also empties the combo text.
        /// </summary>
        private void m_rdbTNBVisitYWBLFYY_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbTNBVisitYWBLFYY.Checked)
            {
                m_cboTNBVisitYWBLFYYcbo.Enabled = true;
            }
            else
            {
                m_cboTNBVisitYWBLFYYcbo.Enabled = false;
                m_cboTNBVisitYWBLFYYcbo.Text = "";
            }
        }

        /// <summary>
        /// Same exclusivity as the hypertension handler, applied to the seven diabetes symptom
        /// checkboxes.
        /// </summary>
        private void m_ckbTNBVisitZZWZZ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbTNBVisitZZWZZ.Checked)
            {
                m_ckbTNBVisitZZDY.Checked = false;
                m_ckbTNBVisitZZDS.Checked = false;
                m_ckbTNBVisitZZDN.Checked = false;
                m_ckbTNBVisitZZSLMH.Checked = false;
                m_ckbTNBVisitZZGR.Checked = false;
                m_ckbTNBVisitZZSJMM.Checked = false;
                m_ckbTNBVisitZZXZFZ.Checked = false;
                m_ckbTNBVisitZZDY.Enabled = false;
                m_ckbTNBVisitZZDS.Enabled = false;
                m_ckbTNBVisitZZDN.Enabled = false;
                m_ckbTNBVisitZZSLMH.Enabled = false;
                m_ckbTNBVisitZZGR.Enabled = false;
                m_ckbTNBVisitZZSJMM.Enabled = false;
                m_ckbTNBVisitZZXZFZ.Enabled = false;
            }
            else
            {
                m_ckbTNBVisitZZDY.Enabled = true;
                m_ckbTNBVisitZZDS.Enabled = true;
                m_ckbTNBVisitZZDN.Enabled = true;
                m_ckbTNBVisitZZSLMH.Enabled = true;
                m_ckbTNBVisitZZGR.Enabled = true;
                m_ckbTNBVisitZZSJMM.Enabled = true;
                m_ckbTNBVisitZZXZFZ.Enabled = true;
            }
        }

        /// <summary>
        /// Same contract as m_cboGXYVisitHistory_SelectedIndexChanged: the combo Tag gets
        /// m_lngSEQID_INT for the print check, m_dtpTNBVisitTime.Tag gets the record, and
        /// m_mthSetTNBVisitRecordView renders it.
        /// </summary>
        private void m_cboTNBVisitHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboTNBVisitHistory.SelectedValue != null)
            {
                clsTNBVisitRecordVO objRecordVO = m_cboTNBVisitHistory.SelectedValue as clsTNBVisitRecordVO;
                m_cboTNBVisitHistory.Tag = objRecordVO.m_lngSEQID_INT;
                m_dtpTNBVisitTime.Tag = objRecordVO;
                m_mthSetTNBVisitRecordView(objRecordVO);
            }

        }
        #endregion

        #region 居民信息管理

        
        /// <summary>
        /// 疾病类别索引改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboMBLB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns early when the controller list is null or empty or nothing is selected.
            // SelectedIndex is used directly as an index into m_lstChronice, so the combo items
            // must appear in the same order as that list.
            if (m_objController.m_lstChronice == null || m_objController.m_lstChronice.Count <= 0 || m_cboMBLB.SelectedIndex < 0)
                return;

            clsChroniceMain_VO objVO = m_objController.m_lstChronice[m_cboMBLB.SelectedIndex];
            if (objVO == null)
                return;

            // Records whose dictionary name resolves to "高血压" or "糖尿病" leave the view untouched;
            // the name is looked up through m_strReturnDictName once for each comparison.
            if (m_objController.m_strReturnDictName(objVO.m_lngChroniceId_int) == "高血压")
                return;

            if (m_objController.m_strReturnDictName(objVO.m_lngChroniceId_int) == "糖尿病")
                return;

            // For other diseases, the first tab is selected and m_txtListChronic is locked before
            // the record is loaded.
            m_tabHypertension.SelectedIndex = 0;
            m_txtListChronic.Enabled = false;

            // m_objCurrentMain is assigned before m_mthClearMainQuestion and
            // m_mthSelectChroniceMain run. m_mthSetShowTabPage is called last, with the record's
            // m_strChronice text.
            m_mthSetChronicInfo(objVO);
            m_objController.m_objCurrentMain = objVO;
            m_mthClearMainQuestion();
            m_objController.m_mthSelectChroniceMain(objVO.m_lngChroniceId_int);
            m_mthSetShowTabPage(objVO.m_strChronice);
        }
        #endregion

        #region 病种检查流程处理

        /// <summary>
		/// 病情记录查询状态选择改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dgvCheckFlow_SelectionChanged(object sender, EventArgs e)
		{
			// CurrentRow is null while the grid is empty or has no current cell, and the handler
			// does nothing then.
			if(m_dgvCheckFlow.CurrentRow == null)
				return;

			clsCheckInhabitant_VO objCheckVO = null;
			// The grid must be bound to a DataTable or DataView, because DataBoundItem is cast to
			// DataRowView; the controller turns that row into objCheckVO.
			m_objController.m_mthCheckFlowSelect(((DataRowView)m_dgvCheckFlow.CurrentRow.DataBoundItem).Row, out objCheckVO);
			m_mthSetCheckResult(objCheckVO);
			if(m_objController.m_dtCheckResult != null)
			{
				// The filter restricts check results to the selected scheme; for example, a scheme
				// id of A01 gives checkschemeid_chr = 'A01'. A grid bound to a DataTable shows its
				// DefaultView, so this filter decides which rows appear.
				m_objController.m_dtCheckResult.DefaultView.RowFilter = "checkschemeid_chr = '" + objCheckVO.m_strCheckSchemeId_chr + "'";
				m_dgvCheckResult.DataSource = m_objController.m_dtCheckResult;
			}
		}

		#endregion

		#region 慢性病管理查询处理

		/// <summary>
		/// 慢性病管理查询处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdQuery_Click(object sender, EventArgs e)
		{
			// All query work is delegated to the controller's m_mthInitAllView.
			m_objController.m_mthInitAllView();
		}

        /// <summary>
        /// Opens the follow-up record dialog with the view type and mode 1; m_cmdControlRate_Click
        /// does the same with mode 2. Only an OK result with a non-empty resident code changes any
        /// state.
        /// </summary>
        private void m_cmdSFQuery_Click(object sender, EventArgs e)
        {
            frmChronicFollowUpRecord frm = new frmChronicFollowUpRecord(intViewTpye, 1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(frm.m_strInhabitantCode_vchr))
                {
                    // m_mthGetInhabitantInfo2 loads the resident by code. The fields below are
                    // then read from M_objCurrentInhabitant, and nothing is copied if it is null.
                    m_objController.m_mthGetInhabitantInfo2(frm.m_strInhabitantCode_vchr);
                    clsChrInBasInfo info = new clsChrInBasInfo();
                    if (M_objCurrentInhabitant != null)
                    {
                        info.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                        info.m_strInhabitantName = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                        info.m_strAddress = M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
                        // The birthday is formatted as a four-digit year, two-digit month and
                        // two-digit day, joined by the Chinese year, month and day characters.
                        info.m_strBirthday = M_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                        info.m_strFamilyCode = M_objCurrentInhabitant.m_strFAMILYCODE_CHR;
                        info.m_strSex = M_objCurrentInhabitant.m_strSEX_VCHR;
                        info.m_strPhoneNum = M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
                        info.m_strPatientId = M_objCurrentInhabitant.m_strPATIENTID_CHR;
                        info.m_strPatientCard = M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;
                        info.m_strIDCard = M_objCurrentInhabitant.m_strIDCARD_VCHR;
                        info.m_strCulture = M_objCurrentInhabitant.m_strCULTURE_VCHR;
                        info.m_strOccupation = M_objCurrentInhabitant.m_strCAREER_VCHR;
                        // Setting M_objCurrentMember is what lets m_cmdPrint_Click pass its first
                        // check.
                        M_objCurrentMember = info;
                        this.Activate();
                    }
                }
            }
            // The dialog is disposed whatever ShowDialog returned.
            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// Same flow as m_cmdSFQuery_Click but opens the dialog in mode 2; the copying of resident
        /// fields into clsChrInBasInfo is identical.
        /// </summary>
        private void m_cmdControlRate_Click(object sender, EventArgs e)
        {
            frmChronicFollowUpRecord frm = new frmChronicFollowUpRecord(intViewTpye, 2);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(frm.m_strInhabitantCode_vchr))
                {
                    m_objController.m_mthGetInhabitantInfo2(frm.m_strInhabitantCode_vchr);
                    clsChrInBasInfo info = new clsChrInBasInfo();
                    if (M_objCurrentInhabitant != null)
                    {
                        info.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                        info.m_strInhabitantName = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                        info.m_strAddress = M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
                        info.m_strBirthday = M_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                        info.m_strFamilyCode = M_objCurrentInhabitant.m_strFAMILYCODE_CHR;
                        info.m_strSex = M_objCurrentInhabitant.m_strSEX_VCHR;
                        info.m_strPhoneNum = M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
                        info.m_strPatientId = M_objCurrentInhabitant.m_strPATIENTID_CHR;
                        info.m_strPatientCard = M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;
                        info.m_strIDCard = M_objCurrentInhabitant.m_strIDCARD_VCHR;
                        info.m_strCulture = M_objCurrentInhabitant.m_strCULTURE_VCHR;
                        info.m_strOccupation = M_objCurrentInhabitant.m_strCAREER_VCHR;
                        // After this assignment, printing is possible for the resident just
                        // loaded.
                        M_objCurrentMember = info;
                        this.Activate();
                    }
                }
            }
            frm.Dispose();
            frm = null;
        }
		#endregion

    }
}
