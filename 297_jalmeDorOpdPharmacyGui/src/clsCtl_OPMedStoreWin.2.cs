/*
 * Refreshes the pharmacy dispensing window's patient queue, and pushes call text to an LED bar and
 * a small screen. m_mthGetPatientQueue pauses the timer, saves the current selection's SID and
 * index, and queries the domain for this window's patients. On window "0001" it also checks a
 * second window for consumables to issue. It then rebuilds the list views, restores the selection,
 * and collects recipe and patient IDs for automatic label and recipe printing. Printing runs under
 * the isAutoPrint guard and can be followed by automatic dispensing. Fields such as isAutoPrint,
 * blFrist, intPatent, m_objSeleRow, dtbResult and dtbMatResult carry state between successive
 * refreshes.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Pharmacy.Dcl;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.ReadCard;
using System.Drawing.Drawing2D;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Dcl;
using jalmeDor.Med.Print.Rpt;
using System.Linq;
using System.Messaging;
using jalmeDor.Base.Rpt.Gui;
namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        // 窗口变量与字段: 同 clsCtl_OPMedStoreWin.cs 中的声明

        #region  实现 jalmeDor.Base.Gui.clsController_Base 类的方法
        public void m_mthGetPatientQueue()//患者队列
        {
            // isAutoPrint is true only while the recipe auto-print block near the end of this
            // method runs, so a refresh requested during printing returns without clearing or
            // refilling any list.
            if (isAutoPrint) //自动打印，不要随意修改叫号内容
            {
                return;
            }
            // The timer stays off for the whole query, rebuild and print sequence and is switched
            // back on near the end, so a tick cannot start a second refresh halfway through.
            m_objViewer.m_timer.Enabled = false;//暂停timer
            // Row count before the rebuild; if the rebuilt list is longer (say 5 before, 6 after)
            // the "new dispense slip" notice is shown further down. In the m_intYX != 0 layout
            // this is replaced by the lstUnprint count.
            intPatent = m_objViewer.m_lsvPatientDetial.Items.Count;
            long lngRes = 0;
            string m_strSelectedID = string.Empty;//当前选中ID
            // The query takes only the date part of the picker value as a yyyy-MM-dd string.
            string m_strTime = m_objViewer.DateTimeMana.Value.ToString("yyyy-MM-dd");
            int intselect = 0;
            //预约  还是普通
            if (m_objViewer.m_intYX == 0)
            {
                #region 选中
                // The selection is saved as the patient SID because the lists are cleared and
                // refilled below. m_mthFindRow later looks for the same SID, and intselect keeps
                // the row index as a fallback.
                if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                {
                    intselect = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;//已发药
                    if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        m_objSeleRow = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                    m_strSelectedID = m_objSeleRow.m_strSID_INT;
                }
                else if (m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    m_objSeleRow = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].Tag;
                    m_strSelectedID = m_objSeleRow.m_strSID_INT;
                }
                else
                {
                    // With no row selected in any list there is no current patient, so the recipe
                    // and medicine panes and the three totals are reset to empty and "0".
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
                #endregion
            }
            else
            {
                // In this layout lstUnprint is the first tab, so its count is the one compared for
                // new slips, and the tab indexes below shift by one.
                intPatent = m_objViewer.lstUnprint.Items.Count;
                #region 一体式选中
                if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.lstUnprint.SelectedItems.Count > 0)
                {//发药中
                    intselect = m_objViewer.lstUnprint.SelectedItems[0].Index;
                    if (m_objViewer.lstUnprint.Items.Count > 0)
                        m_objSeleRow = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.SelectedItems[0].Index].Tag;
                    m_strSelectedID = m_objSeleRow.m_strSID_INT;

                }
                else if (m_objViewer.tab.SelectedIndex == 1 && m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                {//已发药
                    intselect = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;
                    if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        m_objSeleRow = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                    m_strSelectedID = m_objSeleRow.m_strSID_INT;
                }
                else if (m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    m_objSeleRow = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].Tag;
                    m_strSelectedID = m_objSeleRow.m_strSID_INT;
                }
                else
                {
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
                #endregion
            }
            // statusWindows is passed to the domain query below, so the break-check flag must be
            // copied from checkBox1 before the query runs.
            if (m_objViewer.checkBox1.Checked) m_objViewer.statusWindows.isBreakCheck = true;
            else m_objViewer.statusWindows.isBreakCheck = false;

            // With the discriminate flag 1 and statusTone 2 the list is fetched through the
            // "NotByWinID" call. Every other combination uses the "ByWinID" call, which also
            // receives m_intPatientGreen.
            if (m_objViewer.statusWindows.m_intDiscriminateSendWindows == 1 && m_objViewer.statusWindows.statusTone == 2)
            {
                lngRes = m_objDomain.m_lngGetPatientListNotByWinID(m_objViewer.statusWindows, m_strTime, out dtbResult, Dutydt, m_objViewer.m_strDiagDeptID, m_objViewer.m_cbkOther.Checked, m_objViewer.m_strNoDiagDeptID);

                // The consumables table is reset on every refresh, so the later notice only reacts
                // to this refresh's result.
                dtbMatResult = new DataTable();
                #region 耗材发放
                // Consumable issuing applies only on window "0001" with system setting 5094 equal
                // to "1". Parameter 1701 is split on ';' and must give exactly two tokens; the
                // second is queried as a window ID, e.g. "a;0007" queries window "0007".
                if (m_objViewer.m_strWindowsID == "0001" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    List<string> tokenlist = new List<string>();
                    tokenlist = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("1701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
                    if (tokenlist.Count == 2)
                    {
                        clsStatusWindows_VO voStatus = new clsStatusWindows_VO();
                        voStatus.strWindowID = tokenlist[1];//窗口ID
                        voStatus.statusTone = m_objViewer.statusWindows.statusTone;
                        lngRes = m_objDomain.m_lngGetPatientListNotByWinID(voStatus, m_strTime, out dtbMatResult, Dutydt, m_objViewer.m_strDiagDeptID, m_objViewer.m_cbkOther.Checked, m_objViewer.m_strNoDiagDeptID);
                        if (dtbMatResult != null && dtbMatResult.Rows.Count > 0)
                        {
                            DataView dv = dtbMatResult.DefaultView;
                            // Only rows with PSTATUS_INT = 1 count as consumables still to issue.
                            // ToTable copies the filtered rows into a new table that replaces
                            // dtbMatResult.
                            dv.RowFilter = "PSTATUS_INT=1";
                            dtbMatResult = dv.ToTable();
                            if (dtbMatResult.Rows.Count > 0)
                            {
                                m_objViewer.m_btnGrantMaterial.Enabled = true;
                                clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // Same consumables check as the branch above, but through the ByWinID query, so
                // the extra window gets the same m_intPatientGreen filter as the main list.
                lngRes = m_objDomain.m_lngGetPatientListByWinID(m_objViewer.statusWindows, m_strTime, m_objViewer.m_intPatientGreen, out dtbResult, Dutydt, m_objViewer.m_strDiagDeptID, m_objViewer.m_cbkOther.Checked, m_objViewer.m_strNoDiagDeptID);
                dtbMatResult = new DataTable();
                if (m_objViewer.m_strWindowsID == "0001" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    List<string> tokenlist = new List<string>();
                    tokenlist = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("1701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
                    if (tokenlist.Count == 2)
                    {
                        clsStatusWindows_VO voStatus = new clsStatusWindows_VO();
                        voStatus.strWindowID = tokenlist[1];//窗口ID
                        voStatus.statusTone = m_objViewer.statusWindows.statusTone;
                        lngRes = m_objDomain.m_lngGetPatientListByWinID(voStatus, m_strTime, m_objViewer.m_intPatientGreen, out dtbMatResult, Dutydt, m_objViewer.m_strDiagDeptID, m_objViewer.m_cbkOther.Checked, m_objViewer.m_strNoDiagDeptID);
                        if (dtbMatResult != null && dtbMatResult.Rows.Count > 0)
                        {
                            DataView dv = dtbMatResult.DefaultView;
                            dv.RowFilter = "PSTATUS_INT=1";
                            dtbMatResult = dv.ToTable();
                            if (dtbMatResult.Rows.Count > 0)
                            {
                                m_objViewer.m_btnGrantMaterial.Enabled = true;
                                clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
                            }
                        }
                    }
                }
            }

            //预约  还是普通
            if (m_objViewer.m_intYX == 1)
            {
                // Every list is emptied before m_mthFillListView refills them, so rows from the
                // previous refresh never remain. lstUnprint is only cleared in the layout that
                // shows it.
                m_objViewer.lstUnprint.Items.Clear();
            }
            m_objViewer.m_lsvPatientDetial.Items.Clear();
            m_objViewer.listViewok.Items.Clear();
            m_objViewer.lisvBreak.Items.Clear();//断药清空
            //转换查询结果
            m_mthDataTableToList(dtbResult, ref m_objPatientList);
            // The comparison is y against x, so the newest treatment date comes first, e.g. 10:05
            // is placed before 09:40.
            m_objPatientList.Sort(delegate(clsMedStorePatientListInfo x, clsMedStorePatientListInfo y)
            {
                return y.m_datTREATDATE_DAT.CompareTo(x.m_datTREATDATE_DAT);
            }
            );
            // lstMedicine and lstinject collect patient SIDs for label printing. lstOpRec collects
            // recipe IDs to print, and lstwindowsid collects the SIDs of patients whose recipes
            // qualify, each SID once.
            ArrayList lstMedicine = new ArrayList();
            ArrayList lstwindowsid = new ArrayList();
            ArrayList lstinject = new ArrayList();
            ArrayList lstOpRec = new ArrayList();
            if (m_objPatientList.Count > 0)
            {
                for (int i = 0; i < m_objPatientList.Count; i++)
                {
                    m_mthFillListView(m_objPatientList[i]);
                    //只有流标签才打印
                    if (m_objViewer.statusWindows.statusTone == 1 && (m_objViewer.checkBox2.Checked || m_objViewer.checkBox3.Checked || m_objViewer.checkBox4.Checked))
                    {
                        // Only patients whose AUTOPRINT_INT is "0" have their recipes collected.
                        if ((m_objPatientList[i].m_strAUTOPRINT_INT == "0"))
                        {
                            for (int k = 0; k < m_objPatientList[i].m_objRecipeList.Count; k++)
                            {
                                // m_strIsAutoPrintRecipe chooses the recipes: "0" takes all, "1"
                                // only Createtype "1", "2" only Createtype "0". Any other value
                                // collects none.
                                if (m_objViewer.m_strIsAutoPrintRecipe == "0")
                                {
                                    // With m_blnIsAutoPrintHavePY set, recipes whose STATUS_INT is
                                    // "2" are not printed, yet the patient SID is still added to
                                    // lstwindowsid. Without the flag every recipe passing the
                                    // filter above is added.
                                    if ((!m_blnIsAutoPrintHavePY) || (m_blnIsAutoPrintHavePY && m_objPatientList[i].m_objRecipeList[k].m_strSTATUS_INT != "2"))
                                    {
                                        lstOpRec.Add(m_objPatientList[i].m_objRecipeList[k].m_strOUTPATRECIPEID_CHR);
                                    }
                                    if (!lstwindowsid.Contains(m_objPatientList[i].m_strSID_INT))
                                    {
                                        lstwindowsid.Add(m_objPatientList[i].m_strSID_INT);
                                    }
                                }
                                else if (m_objViewer.m_strIsAutoPrintRecipe == "1")
                                {
                                    if (m_objPatientList[i].m_objRecipeList[k].m_strCreatetype == "1")
                                    {
                                        if ((!m_blnIsAutoPrintHavePY) || (m_blnIsAutoPrintHavePY && m_objPatientList[i].m_objRecipeList[k].m_strSTATUS_INT != "2"))
                                        {
                                            lstOpRec.Add(m_objPatientList[i].m_objRecipeList[k].m_strOUTPATRECIPEID_CHR);
                                        }
                                        if (!lstwindowsid.Contains(m_objPatientList[i].m_strSID_INT))
                                        {
                                            lstwindowsid.Add(m_objPatientList[i].m_strSID_INT);
                                        }
                                    }
                                }
                                else if (m_objViewer.m_strIsAutoPrintRecipe == "2")
                                {
                                    if (m_objPatientList[i].m_objRecipeList[k].m_strCreatetype == "0")
                                    {
                                        if ((!m_blnIsAutoPrintHavePY) || (m_blnIsAutoPrintHavePY && m_objPatientList[i].m_objRecipeList[k].m_strSTATUS_INT != "2"))
                                        {
                                            lstOpRec.Add(m_objPatientList[i].m_objRecipeList[k].m_strOUTPATRECIPEID_CHR);
                                        }
                                        if (!lstwindowsid.Contains(m_objPatientList[i].m_strSID_INT))
                                        {
                                            lstwindowsid.Add(m_objPatientList[i].m_strSID_INT);
                                        }
                                    }
                                }
                            }

                        }
                        // Settings "0" (trimmed) and "1" apply the same test and add to
                        // lstMedicine. The test reads only the first recipe's BREAKPSTATUS, so a
                        // patient whose first recipe is "-2" is skipped.
                        if (m_blnPrintSendMedBill && m_strPrintSendMedBill.Trim() == "0")
                        {
                            if ((m_objPatientList[i].m_strAUTOPRINT_INT == "0") && (m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2"))
                            {
                                lstMedicine.Add(m_objPatientList[i].m_strSID_INT);
                            }
                        }
                        else if (m_blnPrintSendMedBill && m_strPrintSendMedBill == "1")
                        {
                            if ((m_objPatientList[i].m_strAUTOPRINT_INT == "0") && (m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2"))
                            {
                                lstMedicine.Add(m_objPatientList[i].m_strSID_INT);
                            }
                        }
                        else if (!m_blnPrintSendMedBill)
                        {
                            // When the send-medicine bill flag is off, INJECTPRINT_INT replaces
                            // AUTOPRINT_INT as the test and the SID goes to lstinject.
                            if ((m_objPatientList[i].m_strINJECTPRINT_INT == "0") && (m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2"))
                            {
                                lstinject.Add(m_objPatientList[i].m_strSID_INT);
                            }
                        }
                    }
                }

                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                #region 找行并选中
                // Reselection is skipped while m_blnIsCallFlag is set. Tab index maps to a
                // different list per layout, and in both layouts the last tab is lisvBreak.
                if (!m_objViewer.m_blnIsCallFlag)
                {
                    //预约  还是普通
                    if (m_objViewer.m_intYX == 0)
                    {
                        switch (m_objViewer.tab.SelectedIndex)
                        {
                            case 0:
                                m_mthFindRow(m_objViewer.m_lsvPatientDetial, m_strSelectedID, false);
                                break;
                            case 1:
                                m_mthFindRow(m_objViewer.listViewok, m_strSelectedID, false);
                                break;
                            case 2:
                                m_mthFindRow(m_objViewer.lisvBreak, m_strSelectedID, false);//断药
                                break;
                        }
                    }
                    else
                    {
                        switch (m_objViewer.tab.SelectedIndex)
                        {
                            case 0:
                                m_mthFindRow(m_objViewer.lstUnprint, m_strSelectedID, false);
                                break;
                            case 1:
                                m_mthFindRow(m_objViewer.m_lsvPatientDetial, m_strSelectedID, false);
                                break;
                            case 2:
                                m_mthFindRow(m_objViewer.listViewok, m_strSelectedID, false);
                                break;
                            case 3:
                                m_mthFindRow(m_objViewer.lisvBreak, m_strSelectedID, false);//断药
                                break;
                        }
                    }
                }
                #endregion
                // If m_lsvPatientDetial still has rows but nothing selected, the saved index is
                // clamped into range and selected, e.g. intselect 7 with 5 rows becomes 4.
                // panel5.Tag and the two barbarism IDs come from row 0's Tag.
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0 && m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    m_objSeleRow = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[0].Tag;
                    m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    if (intselect > m_objViewer.m_lsvPatientDetial.Items.Count - 1)
                    {
                        intselect = m_objViewer.m_lsvPatientDetial.Items.Count - 1;
                    }
                    if (intselect < 0)
                    {
                        intselect = 0;
                    }
                    m_mthSelPatientRow(intselect);//选择第一行
                    m_objViewer.m_lsvPatientDetial.Items[intselect].Selected = true;
                    m_objViewer.m_lsvPatientDetial.EnsureVisible(intselect);
                    m_objViewer.m_lsvPatientDetial.Items[intselect].Focused = true;
                    m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                    m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                }

            }
            if (m_objViewer.m_intYX == 0)
            {
                // blFrist suppresses the notice on the first load, where every row would otherwise
                // count as new.
                if (!blFrist && intPatent < m_objViewer.m_lsvPatientDetial.Items.Count)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                }
            }
            else
            {
                if (!blFrist && intPatent < m_objViewer.lstUnprint.Items.Count)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                }
            }
            // The consumables notice is shown again after the lists are rebuilt, using the table
            // kept from the query above.
            if (m_objViewer.m_strWindowsID == "0001" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" && dtbMatResult != null && dtbMatResult.Rows.Count > 0)
            {
                m_objViewer.m_btnGrantMaterial.Enabled = true;
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
            }
            // From here on, refreshes compare counts and may show the new-slip notice.
            blFrist = false;
            // Labels are printed in one call only with auto-print style "1"; either list being
            // non-empty is enough.
            if ((lstMedicine.Count > 0 || lstinject.Count > 0) && m_objViewer.m_strAutoPrintStyle == "1")
            {
                m_mthPrintAll(lstMedicine, lstinject);//打印发药标签
            }

            //自动打印处方
            if (lstOpRec.Count > 0 && (m_objViewer.m_strAutoPrintStyle == "2" || m_objViewer.m_strAutoPrintStyle == "3" || m_objViewer.m_strAutoPrintStyle == "4") && m_objViewer.statusWindows.statusTone == 1)
            {
                // Recipes are printed only for auto-print styles "2", "3" or "4" with statusTone
                // 1. Resetting isAutoPrint in finally ensures a throwing print cannot leave the
                // guard at the top of this method stuck on.
                try
                {
                    isAutoPrint = true;
                    m_mthFalseOrTrue(false);
                    
                    // The collected SIDs are passed with this window's ID and 0 before any recipe
                    // is printed.
                    m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, lstwindowsid, 0);
                    bool blPrintRes = false;
                    string strPrintError = string.Empty;
                    clsLogText objLogText = new clsLogText();
                    // Each recipe is tried at most twice, and an exception is caught per attempt
                    // so one failing recipe does not stop the rest. Both failures are written to
                    // the text log with the recipe ID and message.
                    for (int i = 0; i < lstOpRec.Count; i++)
                    {
                        string m_strRecipeID = lstOpRec[i].ToString();
                        blPrintRes = false;
                        strPrintError = string.Empty;
                        try
                        {
                            blPrintRes = m_mthShowPrint(m_strRecipeID, false);
                        }
                        catch (Exception ex)
                        {
                            strPrintError = ex.Message;
                        }
                        if (!blPrintRes)
                        {
                            objLogText.LogError("处方自动打印第一次未打印成功，处方ID是" + m_strRecipeID + "\n相关报错信息:\n" + strPrintError + "\n重试打印一次\n");
                            try
                            {
                                blPrintRes = m_mthShowPrint(m_strRecipeID, false);
                            }
                            catch (Exception ex)
                            {
                                strPrintError = ex.Message;
                            }
                            if (!blPrintRes)
                            {
                                objLogText.LogError("处方自动打印第二次未打印成功，处方ID是" + m_strRecipeID + "\n相关报错信息:\n" + strPrintError + "\n打印失败请检查打印机设置是否正常。\n");
                            }
                        }
                    }
                    isAutoPrint = false;
                    m_mthFalseOrTrue(true);
                }
                catch
                {
                    isAutoPrint = false;
                    m_mthFalseOrTrue(true);
                }
                finally
                {
                    isAutoPrint = false;
                    m_mthFalseOrTrue(true);
                }
            }
            // Totals are recomputed after the lists and any printing are done.
            m_mthCount();
            //打印完成后，是否自动发药
            if (m_objViewer.checkBox2.Checked && m_objViewer.statusWindows.statusTone == 1)
            {
                // Auto-dispense needs checkBox2 and statusTone 1, and then only two combinations
                // act: m_intOmitDispense 1 with layout 0, or 0 with layout 1. Any other
                // combination dispenses nothing.
                if (m_objViewer.statusWindows.m_intOmitDispense == 1 && m_objViewer.m_intYX == 0)
                {
                    m_mthAutoDispenseAfterAutoPrint();//把处方的发药状态改为已发药
                }
                else if (m_objViewer.statusWindows.m_intOmitDispense == 0 && m_objViewer.m_intYX == 1)
                {
                    m_mthAutoDispenseAfterAutoPrint_YX();//把处方的发药状态改为已发药
                }
            }

            // When the list on the visible tab ended up empty, the detail panes and totals are
            // cleared so they don't show the last patient.
            if (m_objViewer.m_intYX == 0)
            {
                if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.m_lsvPatientDetial.Items.Count == 0)
                {
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }
            else
            {
                if ((m_objViewer.tab.SelectedIndex == 0 && m_objViewer.lstUnprint.Items.Count == 0) ||
                        (m_objViewer.tab.SelectedIndex == 1 && m_objViewer.m_lsvPatientDetial.Items.Count == 0))
                {
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }

            // Only this path turns the timer back on; the isAutoPrint early return never turned it
            // off.
            m_objViewer.m_timer.Enabled = true;//开启timer

            // Focus and select-all leave the input box ready, so the next typed value replaces the
            // old text.
            if (m_objViewer.m_txtInputYX.Visible)
            {
                m_objViewer.m_txtInputYX.Focus();
                m_objViewer.m_txtInputYX.SelectAll();
            }
        }
        #endregion

        #region 发布方法
        #region 调用语音播报

        /// <summary>
        /// An empty string shows nothing. Otherwise the LED bar is initialised with argument 1,
        /// which the inline comment marks as the serial port number; if that fails a message box
        /// reports a serial error. Res becomes true only when both the width call and the display
        /// call succeed.
        /// </summary>
        internal void m_mthCallPatient(string m_strShowContent)
        {
            try
            {
                bool Res = false;
                if (m_strShowContent != string.Empty)
                {
                    if (m_objViewer.m_axChnBarOcx.ComInitial(1))//串口号                    
                    {
                        if (m_objViewer.m_axChnBarOcx.ComSetLedBarWidth(0, 30))
                            if (m_objViewer.m_axChnBarOcx.ComShowDirectly(0, 0, 0, 250, 0, 2, m_strShowContent)) 
                                Res = true;
                        if (Res)
                        {
                            // The small screen is refreshed only after the LED bar succeeded. It
                            // is shown only when m_chkShowScreen is ticked and it is not already
                            // visible; dynamic reaches Visible and Show on the returned object.
                            m_objfrmSmallScreen = frmSmallScreen.SmallScreenForm(m_strShowContent);
                            if (m_objViewer.m_chkShowScreen.Checked && ((dynamic)m_objfrmSmallScreen).Visible == false)
                                ((dynamic)m_objfrmSmallScreen).Show();
                        }
                    }
                    else
                        MessageBox.Show("串口通讯异常,请仔细检查！");
                }
            }
            finally
            {
                // In finally, so the port is closed on every exit, including empty content, failed
                // initialisation and exceptions.
                m_objViewer.m_axChnBarOcx.ComClose();
            }
        }
        #endregion
        #endregion
    }
}
