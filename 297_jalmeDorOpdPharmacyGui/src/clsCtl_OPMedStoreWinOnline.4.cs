/*
 * Handles a patient being picked in one of the pharmacy window's patient lists. It reads the row's
 * clsMedStorePatientListInfo from the ListViewItem Tag and copies the store id, window id, date
 * text and SID text into controller state. It then fetches that patient's recipes through
 * m_objDomain, fills m_lsvOpRecDetail, and selects the first row before calling m_mthSelRecipe.
 * Which list is read depends on m_intYX and the selected tab: when m_intYX is not 0, lstUnprint
 * takes tab 0 and the other lists move up one tab. m_mthDataTableToList builds
 * clsMedStorePatientListInfo objects of the kind cast from those Tags, one per source row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region GetRowDetail
        /// <summary>
        /// 取处方信息
        /// </summary>
        /// <param name="intRow">行</param>
        public void m_mthSelPatientRow(int intRow)
        {
            long lngRes = 0;
            clsOutpatientRecipe_VO[] objItemsVO;
            string strsidint = string.Empty;

            // The tab-to-list mapping differs by mode. With m_intYX 0, tabs 0, 1 and other go to
            // m_lsvPatientDetial, listViewok and lisvBreak. Otherwise tabs 0, 1, 2 and other go to
            // lstUnprint, m_lsvPatientDetial, listViewok and lisvBreak.
            if (this.m_objViewer.m_intYX == 0)
            {
                if (m_objViewer.tab.SelectedIndex == 0)
                {
                    // An empty list returns before any state or detail pane is touched. Only the
                    // empty case is guarded, so intRow must be a valid index of the chosen list.
                    if (m_objViewer.m_lsvPatientDetial.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    // Column 3 text becomes p_strDate, and column 5 text becomes the key passed to
                    // the recipe lookup below.
                    p_strDate = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[5].Text.Trim();
                    
                }
                else if(m_objViewer.tab.SelectedIndex == 1)
                {
                    if (m_objViewer.listViewok.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.listViewok.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.listViewok.Items[intRow].SubItems[5].Text.Trim();
                    
                }
                else
                {
                    if (m_objViewer.lisvBreak.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.lisvBreak.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.lisvBreak.Items[intRow].SubItems[5].Text.Trim();
                    
                }
            }
            else
            {
                if (m_objViewer.tab.SelectedIndex == 0)
                {
                    if (m_objViewer.lstUnprint.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.lstUnprint.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.lstUnprint.Items[intRow].SubItems[5].Text.Trim();
                }
                else if (m_objViewer.tab.SelectedIndex == 1)
                {
                    if (m_objViewer.m_lsvPatientDetial.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[5].Text.Trim();
                    
                }
                else if (m_objViewer.tab.SelectedIndex == 2)
                {
                    if (m_objViewer.listViewok.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.listViewok.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.listViewok.Items[intRow].SubItems[5].Text.Trim();
                }
                else
                {
                    if (m_objViewer.lisvBreak.Items.Count == 0) return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.lisvBreak.Items[intRow].SubItems[3].Text.Trim();
                    strsidint = m_objViewer.lisvBreak.Items[intRow].SubItems[5].Text.Trim();
                    
                }
            }
            // The Sid-based lookup is used here, while m_mthSelPatient uses the Online variant. A
            // result above 0 is treated as success.
            lngRes = this.m_objDomain.m_lngGetRepiceListBySid(strsidint, out objItemsVO);

            // The detail lists are cleared and the three totals reset to "0" before the result is
            // checked. A failed or empty lookup therefore leaves blank panes instead of the
            // previous patient's recipes.
            m_objViewer.m_lsvOpRecDetail.Items.Clear();
            m_objViewer.m_lsvMedicineDetail.Items.Clear();
            m_objViewer.m_lblCount.Text = "0";
            m_objViewer.m_lblMedMny.Text = "0";
            m_objViewer.m_lblRecipeMny.Text = "0";

            // lngRes is tested first, so objItemsVO.Length is only read after the call reported
            // success.
            if (lngRes > 0 && objItemsVO.Length != 0)
            {
                for (int i = 0; i < objItemsVO.Length; i++)
                {
                    // Each row shows recipe id, doctor last name, department, diagnosis and birth
                    // date, and its Tag keeps the whole recipe VO.
                    ListViewItem item = new ListViewItem(objItemsVO[i].m_strOutpatRecipeID.Trim());
                    item.SubItems.Add(objItemsVO[i].m_objDiagDr.strLastName.Trim());
                    item.SubItems.Add(objItemsVO[i].m_objDiagDept.strDeptName.Trim());
                    item.SubItems.Add(objItemsVO[i].strDIAG_VCHR.Trim());
                    item.SubItems.Add(objItemsVO[i].m_objPatient.m_strBIRTH_DAT);
                    item.Tag = objItemsVO[i];
                    m_objViewer.m_lsvOpRecDetail.Items.Add(item);
                }
                // Row 0 is selected and focused before m_mthSelRecipe runs, so the first recipe is
                // the highlighted one when its detail is loaded.
                m_objViewer. m_lsvOpRecDetail.Items[0].Selected = true;
                m_objViewer. m_lsvOpRecDetail.Items[0].Focused = true;
                m_mthSelRecipe();
            }


        }
        #endregion

        #region Sel Patient Row
        /// <summary>
        /// 选择病人，显示处方信息
        /// </summary>
        public void m_mthSelPatient()
        {
            // While statusTone is Dispensing, none of the list reading or recipe loading happens.
            // Only m_mthSelRecipe and the allergy display run, using whatever m_objSeleRow already
            // holds.
            if (m_objViewer.statusWindows.statusTone != (int)EnmMachine.Dispensing)
            {
                long lngRes = 0, lngRes1 = 0;
                string strRecipeSidint = "";
                //0 评价模式 1 发药模式
                if (this.m_objViewer.m_intYX == 0)
                {
                    // Evaluation mode maps tabs 0, 1 and 2 to m_lsvPatientDetial, listViewok and
                    // lisvBreak. A tab with no selected row returns before any state is changed.
                    switch (m_objViewer.tab.SelectedIndex)
                    {
                        case 0:
                            if (!(m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            // Items[SelectedItems[0].Index] is the same item as SelectedItems[0].
                            // Column 5 gives the SID for the lookup and column 3 the date.
                            strRecipeSidint = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            // m_strServerNO is taken from column 1 only on this tab and on tabs 0
                            // and 1 of the other mode. Other tabs keep the value from an earlier
                            // selection.
                            this.m_strServerNO = m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                            break;
                        case 1:
                            if (!(m_objViewer.listViewok.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.SelectedItems[0].Tag;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            strRecipeSidint = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            break;
                        case 2:
                            if (!(m_objViewer.lisvBreak.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.SelectedItems[0].Tag;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            strRecipeSidint = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            break;
                        // An unmatched tab leaves strRecipeSidint as "" and m_objSeleRow as it was
                        // before the call.
                        default:
                            break;
                    }
                }
                else
                {
                    // In the other mode lstUnprint is tab 0, and the remaining lists follow at
                    // tabs 1 to 3.
                    switch (m_objViewer.tab.SelectedIndex)
                    {
                        case 0:
                            if (!(m_objViewer.lstUnprint.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.SelectedItems[0].Tag;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            strRecipeSidint = m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            this.m_strServerNO = m_objViewer.lstUnprint.SelectedItems[0].SubItems[1].Text.Trim();
                            break;
                        case 1:
                            if (!(m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            strRecipeSidint = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            this.m_strServerNO = m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                            break;
                        case 2:
                            if (!(m_objViewer.listViewok.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.SelectedItems[0].Tag;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            strRecipeSidint = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            break;
                        case 3:
                            if (!(m_objViewer.lisvBreak.SelectedItems.Count > 0)) return;
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.SelectedItems[0].Tag;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            strRecipeSidint = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[5].Text.Trim();
                            p_strDate = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[3].Text.Trim();
                            break;
                        default:
                            break;
                    }
                }
                // btnPrint.Tag receives the row's auto-print value and panel5.Tag the first
                // recipe's type. Index 0 needs at least one recipe in m_objRecipeList, which every
                // object built by m_mthDataTableToList has.
                m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                // The result goes into objItemsVO, which is not declared in this method, so the
                // recipes are held at class level.
                lngRes = this.m_objDomain.m_lngGetRepiceListBySidOnline(strRecipeSidint, out objItemsVO);

                // As in m_mthSelPatientRow, the panes and totals are reset before the result is
                // checked.
                m_objViewer.m_lsvOpRecDetail.Items.Clear();
                m_objViewer.m_lsvMedicineDetail.Items.Clear();
                m_objViewer.m_lblCount.Text = "0";
                m_objViewer.m_lblMedMny.Text = "0";
                m_objViewer.m_lblRecipeMny.Text = "0";

                if (lngRes > 0 && objItemsVO.Length != 0)
                {
                    for (int i = 0; i < objItemsVO.Length; i++)
                    {
                        ListViewItem item = new ListViewItem(objItemsVO[i].m_strOutpatRecipeID.Trim());
                        item.SubItems.Add(objItemsVO[i].m_objDiagDr.strLastName.Trim());
                        item.SubItems.Add(objItemsVO[i].m_objDiagDept.strDeptName.Trim());
                        item.SubItems.Add(objItemsVO[i].strDIAG_VCHR.Trim());
                        // Name, sex, age and last name come from the selected patient row, not
                        // from the recipe VO, so they repeat on every recipe row.
                        item.SubItems.Add(m_objSeleRow.m_strNAME_VCHR);
                        item.SubItems.Add(m_objSeleRow.m_strSEX_CHR);
                        // Age is worked out at the first recipe's record date, not at today's
                        // date, and its wording follows the configured hjalriria.
                        DateTime dtRecordDate = m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT;
                        string strAge = clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(), dtRecordDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        item.SubItems.Add(strAge);
                        item.SubItems.Add(m_objSeleRow.m_strLASTNAME_VCHR);
                        DataTable dtStorage = null;
                        DataTable p_objDataTable = null;
                        // The store name column is added only when the lookup succeeds and returns
                        // a row. Otherwise no subitem is added here, and the subitems that follow
                        // sit one position earlier.
                        lngRes1 = m_objDomain.m_lngGetStorageMessage(m_objSeleRow.m_strMEDSTOREID_CHR, out dtStorage, out p_objDataTable, 1);
                        if (lngRes1 > 0)
                        {
                            if (dtStorage.Rows.Count > 0)
                            {
                                item.SubItems.Add(dtStorage.Rows[0]["MEDSTORENAME_VCHR"].ToString());
                            }
                        }
                        item.SubItems.Add(objItemsVO[i].stroutpatrecipeMoney);
                        item.SubItems.Add(m_objSeleRow.m_strSENDNAME);
                        item.SubItems.Add(m_objSeleRow.m_strHOMEPHONE_VCHR);
                        item.SubItems.Add(objItemsVO[i].strHOMEADDRESS_VCHR);
                        // Two window lookups run against the same store. The first names the row's
                        // own window and the second names its send window, and each adds
                        // WINDOWNAME_VCHR only when a row is found.
                        lngRes1 = m_objDomain.m_lngGetWindowInfo(out p_objDataTable, m_objSeleRow.m_strWINDOWID_CHR, m_objSeleRow.m_strMEDSTOREID_CHR);
                        if (lngRes1 > 0)
                        {
                            if (p_objDataTable.Rows.Count > 0)
                            {
                                item.SubItems.Add(p_objDataTable.Rows[0]["WINDOWNAME_VCHR"].ToString());
                            }
                        }
                        lngRes1 = m_objDomain.m_lngGetWindowInfo(out p_objDataTable, m_objSeleRow.m_strSENDWINDOWID, m_objSeleRow.m_strMEDSTOREID_CHR);
                        if (lngRes1 > 0)
                        {
                            if (p_objDataTable.Rows.Count > 0)
                            {
                                item.SubItems.Add(p_objDataTable.Rows[0]["WINDOWNAME_VCHR"].ToString());
                            }
                        }
                        // Invoice number and checker come from the recipe at the same index. When
                        // the list is shorter than the result, the last entry in the list is used.
                        if (i < m_objSeleRow.m_objRecipeList.Count)
                        {
                            item.SubItems.Add(m_objSeleRow.m_objRecipeList[i].m_strINVOICENO_VCHR);
                            item.SubItems.Add(m_objSeleRow.m_objRecipeList[i].m_strCHECKNAME);
                        }
                        else
                        {
                            // For example, with three results and one recipe in the list, rows 1
                            // and 2 reuse entry 0's invoice number and checker. This needs the
                            // list to be non-empty.
                            item.SubItems.Add(m_objSeleRow.m_objRecipeList[m_objSeleRow.m_objRecipeList.Count - 1].m_strINVOICENO_VCHR);
                            item.SubItems.Add(m_objSeleRow.m_objRecipeList[m_objSeleRow.m_objRecipeList.Count - 1].m_strCHECKNAME);
                        }
                        
                        // The last columns hold the send date, express number and express company
                        // of the recipe at index i.
                        item.SubItems.Add(objItemsVO[i].strSendDATE_DAT);
                        item.SubItems.Add(objItemsVO[i].strExpressNum);
                        item.SubItems.Add(objItemsVO[i].strExpressCompany);
                        item.Tag = objItemsVO[i];
                        m_objViewer.m_lsvOpRecDetail.Items.Add(item);
                    }
                    // As in m_mthSelPatientRow, the first recipe row is selected and focused
                    // before its detail is loaded.
                    m_objViewer.m_lsvOpRecDetail.Items[0].Selected = true;
                    m_objViewer.m_lsvOpRecDetail.Items[0].Focused = true;
                    m_mthSelRecipe();
                }
            }
            else
            {
                // In the Dispensing state, m_mthSelRecipe runs against whatever recipe rows and
                // selection are already shown.
                m_mthSelRecipe();
            }
            // This reads m_objSeleRow, so a patient row must have been chosen by this call or an
            // earlier one.
            m_mthDiaplayAllergich(m_objSeleRow.m_strPATIENTID_CHR);
        }
        #endregion
        #region 显示过敏原
        /// <summary>
        /// The allergy window shows the text from m_strGetPatAllergicMed when it is not blank. A
        /// blank result hides the window first and then clears its text, so no old patient's
        /// allergies stay visible.
        /// </summary>
        private void m_mthDiaplayAllergich(string p_strPatientId)
        {
            clsPublic_PatAllergicMed objPar = new clsPublic_PatAllergicMed();
            string strTips = objPar.m_strGetPatAllergicMed(p_strPatientId);
            if (strTips.Trim() != "")
            {
                m_objViewer.frmAllergich.txtInfo.Text = strTips.Trim();
                m_objViewer.frmAllergich.Show();
            }
            else
            {
                m_objViewer.frmAllergich.Hide();
                m_objViewer.frmAllergich.txtInfo.Text = "";
            }
        }
        #endregion

        #region DataTable转List<clsMedStorePatientListInfo>
        /// <summary>
        /// The same list object is refilled in place. It is cleared first, so a null or empty
        /// source still leaves the caller with an empty list.
        /// </summary>
        public void m_mthDataTableToList(DataTable p_objSource, ref List<clsMedStorePatientListInfo> p_objPatList)
        {
            p_objPatList.Clear();
            if (p_objSource == null || p_objSource.Rows.Count < 1)
            {
                return;
            }

            // Reading through DefaultView means its current sort and RowFilter apply: filtered-out
            // rows are skipped and order follows the view.
            DataView dv = p_objSource.DefaultView;

            Dictionary<string, List<DataRow>> dicPat = new Dictionary<string, List<DataRow>>();
            foreach (DataRowView drv in dv)
            {
                // The group key is card id followed by status text, for example card "A12" with
                // status "1" gives "A121".
                string name = drv["PATIENTCARDID_CHR"].ToString() + drv["PSTATUS_INT"].ToString();
                if (!dicPat.ContainsKey(name))
                {
                    List<DataRow> lst = new List<DataRow>();
                    dicPat.Add(name, lst);
                }
                dicPat[name].Add(drv.Row);
            }

            clsMedStorePatientListInfo objPatInfo = null;
            clsOutPatientRecipeInfo objRecInfo = null;
            // Grouping only brings rows with the same key together. Each row still becomes its own
            // clsMedStorePatientListInfo with exactly one recipe.
            foreach (string key in dicPat.Keys)
            {
                foreach (DataRow dr in dicPat[key])
                {
                    objPatInfo = new clsMedStorePatientListInfo();
                    objPatInfo.m_objRecipeList = new List<clsOutPatientRecipeInfo>();

                    // Date columns are parsed only when their text is not blank, and otherwise
                    // keep the field's default. Text that cannot be parsed makes
                    // Convert.ToDateTime throw.
                    if (dr["BIRTH_DAT"].ToString().Trim() != string.Empty)
                    {
                        objPatInfo.m_datBIRTH_DAT = Convert.ToDateTime(dr["BIRTH_DAT"].ToString());
                    }
                    if (dr["GIVEDATE_DAT"].ToString().Trim() != string.Empty)
                    {
                        objPatInfo.m_datGIVEDATE_DAT = Convert.ToDateTime(dr["GIVEDATE_DAT"].ToString());
                    }
                    if (dr["RETURNDATE_DAT"].ToString().Trim() != string.Empty)
                    {
                        objPatInfo.m_datRETURNDATE_DAT = Convert.ToDateTime(dr["RETURNDATE_DAT"].ToString());
                    }
                    if (dr["TREATDATE_DAT"].ToString().Trim() != string.Empty)
                    {
                        objPatInfo.m_datTREATDATE_DAT = Convert.ToDateTime(dr["TREATDATE_DAT"].ToString());
                    }
                    objPatInfo.m_strAUTOPRINT_INT = dr["AUTOPRINT_INT"].ToString().Trim();
                    objPatInfo.m_strGIVEEMP_CHR = dr["GIVEEMP_CHR"].ToString().Trim();
                    objPatInfo.m_strHOMEPHONE_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim();
                    objPatInfo.m_strIDCARD_CHR = dr["IDCARD_CHR"].ToString().Trim();
                    objPatInfo.m_strINJECTPRINT_INT = dr["INJECTPRINT_INT"].ToString().Trim();
                    objPatInfo.m_strLASTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim();
                    objPatInfo.m_strMEDSTOREID_CHR = dr["MEDSTOREID_CHR"].ToString().Trim();
                    objPatInfo.m_strNAME_VCHR = dr["NAME_VCHR"].ToString().Trim();
                    objPatInfo.m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim();
                    objPatInfo.m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim();
                    objPatInfo.m_strPAYTYPENAME_VCHR = dr["PAYTYPENAME_VCHR"].ToString().Trim();
                    objPatInfo.m_strPSTATUS_INT = dr["PSTATUS_INT"].ToString().Trim();
                    objPatInfo.m_strDIAG_VCHR = dr["DIAG_VCHR"].ToString().Trim();
                    objPatInfo.m_strRETURNEMP_CHR = dr["RETURNEMP_CHR"].ToString();
                    objPatInfo.m_strSENDNAME = dr["SENDNAME"].ToString().Trim();
                    objPatInfo.m_strSENDWINDOWID = dr["SENDWINDOWID"].ToString().Trim();
                    objPatInfo.m_strSERNO_CHR = dr["SERNO_CHR"].ToString().Trim().Trim();
                    objPatInfo.m_strSEX_CHR = dr["SEX_CHR"].ToString().Trim();
                    objPatInfo.m_strSID_INT = dr["SID_INT"].ToString().Trim();
                    objPatInfo.m_strTREATEMP_CHR = dr["TREATEMP_CHR"].ToString().Trim();
                    objPatInfo.m_strWINDOWID_CHR = dr["WINDOWID_CHR"].ToString().Trim();
                    // These three conversions need a value in every row, because Convert throws on
                    // DBNull.
                    objPatInfo.m_intCalled = Convert.ToInt16(dr["called_int"]);
                    objPatInfo.m_intOrderNo = Convert.ToInt32(dr["orderno_int"]);
                    objPatInfo.m_intCurrentCall = Convert.ToInt16(dr["currentcall_int"]);
                    objPatInfo.m_strRecipeTypeName = dr["recipetypename"].ToString();
                    objRecInfo = new clsOutPatientRecipeInfo();
                    // RECORDDATE_DAT is parsed only when non-empty, but commitdate_dat is always
                    // converted. It is stored as text to the minute in 24-hour form.
                    if (dr["RECORDDATE_DAT"].ToString() != string.Empty)
                    {
                        objRecInfo.m_datRECORDDATE_DAT = Convert.ToDateTime(dr["RECORDDATE_DAT"].ToString());
                    }
                    objRecInfo.m_strCommitDate = Convert.ToDateTime(dr["commitdate_dat"]).ToString("yyyy-MM-dd HH:mm");
                    objRecInfo.m_strDiagDept = dr["deptname_vchr"].ToString().Trim();
                    objRecInfo.m_strBREAKPSTATUS = dr["BREAKPSTATUS"].ToString().Trim();
                    objRecInfo.m_strCHECKNAME = dr["CHECKNAME"].ToString().Trim();
                    objRecInfo.m_strINTERNALNAME = dr["INTERNALNAME"].ToString().Trim();
                    objRecInfo.m_strINVOICENO_VCHR = dr["INVOICENO_VCHR"].ToString().Trim();
                    objRecInfo.m_strOPREMP_CHR = dr["OPREMP_CHR"].ToString().Trim();
                    objRecInfo.m_strOUTPATRECIPEID_CHR = dr["OUTPATRECIPEID_CHR"].ToString().Trim();
                    objRecInfo.m_strRECIPETYPE_INT = dr["RECIPETYPE_INT"].ToString().Trim();
                    objRecInfo.m_strSPLIT_INT = dr["SPLIT_INT"].ToString().Trim();
                    objRecInfo.m_strSTATUS_INT = dr["STATUS_INT"].ToString().Trim();
                    objRecInfo.m_strTYPENAME_VCHR = dr["TYPENAME_VCHR"].ToString().Trim();
                    // createtype_int is read only in the BillingMachine state, so the source needs
                    // that column only then.
                    if (m_objViewer.statusWindows.statusTone == (int)EnmMachine.BillingMachine)
                    {
                        objRecInfo.m_strCreatetype = dr["createtype_int"].ToString().Trim();
                    }
                    objPatInfo.m_objRecipeList.Add(objRecInfo);
                    // The single recipe is attached before the patient object is added, so each
                    // list entry carries exactly one recipe.
                    p_objPatList.Add(objPatInfo);
                }
            }
            dicPat = null;
        }
        #endregion

        #region 判断两条数据是否相同
        /// <summary>
        ///判断两条数据是否相同
        /// </summary>
        /// <param name="m_objTemp">待比较数据集</param>
        /// <returns>True 相同 Flase 不同</returns>
        public bool m_mthJudgeExists(clsMedStorePatientListInfo m_objTemp)
        {
            // The SID strings are compared with ==, which is an ordinal, case-sensitive match. Two
            // null values also count as equal.
            if (m_objTemp.m_strSID_INT == this.m_strTempSid_int)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
