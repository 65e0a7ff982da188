/*
 * Handles patient selection in the outpatient pharmacy window. When a patient is picked in one of
 * the viewer's patient list tabs, it stores that row's patient object, window ID, store ID and
 * date in shared fields. It then loads the recipes for the row's SID through m_objDomain, fills
 * m_lsvOpRecDetail and hands over to m_mthSelRecipe. Which list control a tab index means depends
 * on m_intYX: at 0, tab 0 is m_lsvPatientDetial; otherwise lstUnprint takes tab 0 and the other
 * lists move up by one. m_mthDataTableToList builds the clsMedStorePatientListInfo objects that
 * list items carry in their Tag, and both selection methods cast that Tag back. After a selection,
 * the patient's allergy text is shown or hidden in a separate form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Barcode;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : jalmeDor.Base.Gui.clsController_Base
    {
        #region 方法
        /// <summary>
        /// Selects the patient at position intRow of whichever list the current tab shows and fills
        /// the recipe list with a short five-column row per recipe. Unlike m_mthSelPatient, it
        /// works from an explicit index rather than the ListView selection. It does not touch
        /// PatientType, m_strServerNO or the quit button. intRow must be a valid index in the
        /// chosen list, or the ListView indexer throws.
        /// </summary>
        public void m_mthSelPatientRow(int intRow)
        {
            long lngResult = 0;
            // Empty array, so Length stays safe to read if the domain call does not assign
            // anything useful.
            clsOutpatientRecipe_VO[] objRecipeVOs = new clsOutpatientRecipe_VO[0];
            string strSID = string.Empty;
            // m_intYX selects the tab layout. At 0 there are three tabs (patient list, dispensed,
            // break list); otherwise there are four, with the unprinted list first.
            if (m_objViewer.m_intYX == 0)
            {
                ///选中发药病人列表
                if (m_objViewer.tab.SelectedIndex == 0)
                {
                    // An empty list ends the method early and leaves the previous selection and
                    // the recipe detail list untouched.
                    if (m_objViewer.m_lsvPatientDetial.Items.Count == 0)
                        return;
                    // The Tag holds the clsMedStorePatientListInfo built by m_mthDataTableToList,
                    // so list items must have been filled from that list for this cast to work.
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    // Every patient list uses the same column layout: subitem 3 holds the date
                    // kept in p_strDate, and subitem 5 holds the SID used to load recipes.
                    p_strDate = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[5].Text.Trim();
                }
                ///选中已发药病人列表
                else if (m_objViewer.tab.SelectedIndex == 1)
                {
                    if (m_objViewer.listViewok.Items.Count == 0)
                        return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.listViewok.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.listViewok.Items[intRow].SubItems[5].Text.Trim();
                }
                else
                {
                    if (m_objViewer.lisvBreak.Items.Count == 0)
                        return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.lisvBreak.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.lisvBreak.Items[intRow].SubItems[5].Text.Trim();
                }
            }

            else
            {
                ///选中待打印病人列表
                if (m_objViewer.tab.SelectedIndex == 0)
                {
                    // With m_intYX not 0, tab 0 is the unprinted list and each later tab shows the
                    // list one index lower than in the other layout.
                    if (m_objViewer.lstUnprint.Items.Count == 0)
                        return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.lstUnprint.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.lstUnprint.Items[intRow].SubItems[5].Text.Trim();
                }
                ///选中待发药病人列表
                else if (m_objViewer.tab.SelectedIndex == 1)
                {
                    if (m_objViewer.m_lsvPatientDetial.Items.Count == 0)
                        return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.m_lsvPatientDetial.Items[intRow].SubItems[5].Text.Trim();
                }
                else if (m_objViewer.tab.SelectedIndex == 2)
                {
                    if (m_objViewer.listViewok.Items.Count == 0)
                        return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.listViewok.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.listViewok.Items[intRow].SubItems[5].Text.Trim();
                }
                else
                {
                    if (m_objViewer.lisvBreak.Items.Count == 0)
                        return;
                    m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.Items[intRow].Tag;
                    barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                    p_strDate = m_objViewer.lisvBreak.Items[intRow].SubItems[3].Text.Trim();
                    strSID = m_objViewer.lisvBreak.Items[intRow].SubItems[5].Text.Trim();
                }
            }
            // Recipes are looked up by the SID text taken from the row, not from the Tag object.
            lngResult = m_objDomain.m_lngGetRepiceListBySid(strSID, out objRecipeVOs);
            // The detail lists and the three count and money labels are reset before any result is
            // checked, so a failed or empty lookup leaves them blank and zeroed.
            m_objViewer.m_lsvOpRecDetail.Items.Clear();
            m_objViewer.m_lsvMedicineDetail.Items.Clear();
            m_objViewer.m_lblCount.Text = "0";
            m_objViewer.m_lblMedMny.Text = "0";
            m_objViewer.m_lblRecipeMny.Text = "0";
            // A positive result code together with at least one recipe is needed before rows are
            // added; otherwise m_mthSelRecipe is not called.
            if (lngResult > 0 && objRecipeVOs.Length != 0)
            {
                for (int i = 0; i < objRecipeVOs.Length; i++)
                {
                    ListViewItem objItem = new ListViewItem(objRecipeVOs[i].m_strOutpatRecipeID.Trim());
                    objItem.SubItems.Add(objRecipeVOs[i].m_objDiagDr.strLastName.Trim());
                    objItem.SubItems.Add(objRecipeVOs[i].m_objDiagDept.strDeptName.Trim());
                    objItem.SubItems.Add(objRecipeVOs[i].strDIAG_VCHR.Trim());
                    // The fifth column shows the birth date string from the recipe's own patient
                    // object, where m_mthSelPatient shows a computed age instead.
                    objItem.SubItems.Add(objRecipeVOs[i].m_objPatient.m_strBIRTH_DAT);
                    objItem.Tag = objRecipeVOs[i];
                    m_objViewer.m_lsvOpRecDetail.Items.Add(objItem);
                }
                // Selecting and focusing the first row gives m_mthSelRecipe a current recipe to
                // work from.
                m_objViewer.m_lsvOpRecDetail.Items[0].Selected = true;
                m_objViewer.m_lsvOpRecDetail.Items[0].Focused = true;
                m_mthSelRecipe();
            }
        }
        /// <summary>
        /// 选择病人信息
        /// </summary>
        public void m_mthSelPatient()
        {
            // When statusTone is 3, no patient row is read and no recipes are loaded; only
            // m_mthSelRecipe runs, followed by the allergy display below.
            if (m_objViewer.statusWindows.statusTone != 3)
            {
            long lngResult = 0;
            string strSID = "";
            ///已审核
            if (m_objViewer.m_intYX == 0)
            {
                // In the m_intYX 0 layout only tabs 0 to 2 have a case. Any other index leaves
                // m_objSeleRow as it was and still reloads recipes for an empty SID.
                switch (m_objViewer.tab.SelectedIndex)
                {
                    ///已审核窗口病人列表
                    case 0:
                        // Returns early when nothing is selected, which also skips the allergy
                        // display at the end of the method.
                        if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        // SelectedItems[0].Index finds the row in Items, so SID and date come from
                        // subitems 5 and 3 of the selected row.
                        strSID = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        // Subitem 1 of the row is kept in m_strServerNO; only the two lists that
                        // can show called patients set it.
                        m_strServerNO = m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                        // The quit button is enabled only for a patient whose m_intCalled is 1.
                        // The dispensed and break tabs leave the button as it was.
                        if (m_objSeleRow.m_intCalled == 1)
                        {
                            m_objViewer.m_btnQuit.Enabled = true;
                        }
                        else
                        {
                            m_objViewer.m_btnQuit.Enabled = false;
                        }
                        break;
                    ///已发药窗口病人列表
                    case 1:
                        if (m_objViewer.listViewok.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.SelectedItems[0].Tag;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        strSID = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        break;
                    ///已备药窗口病人列表
                    case 2:
                        if (m_objViewer.lisvBreak.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.SelectedItems[0].Tag;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        strSID = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        break;
                }
            }
            ///未审核
            else
            {
                // Four tabs in this layout; the unprinted list at 0 always disables the quit
                // button.
                switch (m_objViewer.tab.SelectedIndex)
                {
                    ///未打印窗口病人列表
                    case 0:
                        if (m_objViewer.lstUnprint.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.SelectedItems[0].Tag;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        strSID = m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        m_strServerNO = m_objViewer.lstUnprint.SelectedItems[0].SubItems[1].Text.Trim();
                        m_objViewer.m_btnQuit.Enabled = false;
                        break;
                    ///未发药窗口病人列表
                    case 1:
                        if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        strSID = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        m_strServerNO = m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                        if (m_objSeleRow.m_intCalled == 1)
                        {
                            m_objViewer.m_btnQuit.Enabled = true;
                        }
                        else
                        {
                            m_objViewer.m_btnQuit.Enabled = false;
                        }
                        break;
                    ///已发药窗口病人列表
                    case 2:
                        if (m_objViewer.listViewok.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.SelectedItems[0].Tag;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        strSID = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        break;
                    ///已备药窗口病人列表
                    case 3:
                        if (m_objViewer.lisvBreak.SelectedItems.Count <= 0)
                            return;
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lisvBreak.SelectedItems[0].Tag;
                        m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        strSID = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[5].Text.Trim();
                        p_strDate = m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[3].Text.Trim();
                        break;
                }
            }
            // The patient's auto-print flag is parked on the print button's Tag for later reading.
            m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
            // Reads the first recipe's type, so m_objRecipeList must hold at least one entry;
            // m_mthDataTableToList always adds exactly one.
            m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
            // The result goes into the objItemsVO field rather than a local, so the loaded recipes
            // stay on the controller after this method returns.
            lngResult = m_objDomain.m_lngGetRepiceListBySid(strSID, out objItemsVO);
            m_objViewer.m_lsvOpRecDetail.Items.Clear();
            m_objViewer.m_lsvMedicineDetail.Items.Clear();
            m_objViewer.m_lblCount.Text = "0";
            m_objViewer.m_lblMedMny.Text = "0";
            m_objViewer.m_lblRecipeMny.Text = "0";
            // Each recipe becomes one detail row that mixes recipe data with patient data from
            // m_objSeleRow, which is the same for every row.
            if (lngResult > 0 && objItemsVO.Length != 0)
            {
                for (int i = 0; i < objItemsVO.Length; i++)
                {
                    ListViewItem objItem = new ListViewItem(objItemsVO[i].m_strOutpatRecipeID.Trim());
                    objItem.SubItems.Add(objItemsVO[i].m_objDiagDr.strLastName.Trim());
                    objItem.SubItems.Add(objItemsVO[i].m_objDiagDept.strDeptName.Trim());
                    objItem.SubItems.Add(objItemsVO[i].strDIAG_VCHR.Trim());
                    // Name, sex, age and last name come from the selected patient, not from the
                    // recipe.
                    objItem.SubItems.Add(m_objSeleRow.m_strNAME_VCHR);
                    objItem.SubItems.Add(m_objSeleRow.m_strSEX_CHR);
                    // The age is computed at the first recipe's record date, not today. For
                    // example, a birth date 30 years before that record date gives the same age on
                    // every row.
                    DateTime m_datRecordDate = m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT;
                    string m_strMonth = clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(), m_datRecordDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);//处方日期计算病人的年龄
                    objItem.SubItems.Add(m_strMonth);
                    objItem.SubItems.Add(m_objSeleRow.m_strLASTNAME_VCHR);
                    DataTable objStore = null;
                    DataTable m_dtbWindow = null;
                    // The store lookup is repeated for every recipe row. When it fails or returns
                    // no rows, no store column is added, so every later value shifts one column
                    // left.
                    lngResult = m_objDomain.m_lngGetStorageMessage(m_objSeleRow.m_strMEDSTOREID_CHR, out objStore, out m_dtbWindow, 1);
                    if (lngResult > 0)
                    {
                        if (objStore.Rows.Count > 0)
                        {
                            objItem.SubItems.Add(objStore.Rows[0]["MEDSTORENAME_VCHR"].ToString());//药剂科
                        }
                    }
                    // The recipe's money text follows the store name.
                    objItem.SubItems.Add(objItemsVO[i].stroutpatrecipeMoney);
                    objItem.SubItems.Add(m_objSeleRow.m_strSENDNAME);//配送类别
                    objItem.SubItems.Add(m_objSeleRow.m_strHOMEPHONE_VCHR);
                    objItem.SubItems.Add(objItemsVO[i].strHOMEADDRESS_VCHR);
                    // The patient's own window ID gives one window name, and SENDWINDOWID below
                    // gives a second. Each name is added only when its lookup returns a row.
                    lngResult = m_objDomain.m_lngGetWindowInfo(out m_dtbWindow, m_objSeleRow.m_strWINDOWID_CHR, m_objSeleRow.m_strMEDSTOREID_CHR);
                    if (lngResult > 0)
                    {
                        if (m_dtbWindow.Rows.Count > 0)
                        {
                            objItem.SubItems.Add(m_dtbWindow.Rows[0]["WINDOWNAME_VCHR"].ToString());//备药窗口
                        }
                    }
                    // Reuses m_dtbWindow; the earlier table is replaced by this out parameter.
                    lngResult = m_objDomain.m_lngGetWindowInfo(out m_dtbWindow, m_objSeleRow.m_strSENDWINDOWID, m_objSeleRow.m_strMEDSTOREID_CHR);
                    if (lngResult > 0)
                    {
                        if (m_dtbWindow.Rows.Count > 0)
                        {
                            objItem.SubItems.Add(m_dtbWindow.Rows[0]["WINDOWNAME_VCHR"].ToString());//发药窗口
                        }

                    }
                    // Pairs recipe i with entry i of the patient's recipe list where one exists,
                    // else with the last entry. With three recipes and a one-entry list, all three
                    // rows show entry 0's invoice number and checker.
                    if (i < m_objSeleRow.m_objRecipeList.Count)
                    {
                        objItem.SubItems.Add(m_objSeleRow.m_objRecipeList[i].m_strINVOICENO_VCHR);//病历号
                        objItem.SubItems.Add(m_objSeleRow.m_objRecipeList[i].m_strCHECKNAME);//审核人
                    }
                    else
                    {
                        objItem.SubItems.Add(m_objSeleRow.m_objRecipeList[m_objSeleRow.m_objRecipeList.Count - 1].m_strINVOICENO_VCHR);//病历号
                        objItem.SubItems.Add(m_objSeleRow.m_objRecipeList[m_objSeleRow.m_objRecipeList.Count - 1].m_strCHECKNAME);//审核人
                    }
                    objItem.SubItems.Add(objItemsVO[i].strSendDATE_DAT);//发药时间
                    // The recipe object goes in the Tag so that later handling of the detail row
                    // can read it back.
                    objItem.Tag = objItemsVO[i];
                    m_objViewer.m_lsvOpRecDetail.Items.Add(objItem);
                }

                // Selecting and focusing the first row gives m_mthSelRecipe a current recipe to
                // work from.
                m_objViewer.m_lsvOpRecDetail.Items[0].Selected = true;
                m_objViewer.m_lsvOpRecDetail.Items[0].Focused = true;
                m_mthSelRecipe();
            }
            }
            else
            {

                // In statusTone 3 no patient is loaded, so m_mthSelRecipe works from whatever
                // selection already exists.
                m_mthSelRecipe();
            }

            ///显示病人过敏信息
            m_mthDiaplayAllergich(m_objSeleRow.m_strPATIENTID_CHR);
        }

        #region 是否存在过敏信息
        /// <summary>
        /// 是否存在过敏信息
        /// </summary>    
        private void m_mthDiaplayAllergich(string p_strPatientId)
        {
            // Looks up allergy text for the patient ID and toggles the shared frmAllergich form.
            // Blank or whitespace-only text counts as no allergy.
            clsPublic_PatAllergicMed allergic = new clsPublic_PatAllergicMed();
            string allergicMed = allergic.m_strGetPatAllergicMed(p_strPatientId);
            // The text is trimmed before the blank check and again before display, so padding
            // never shows in the form.
            if (allergicMed.Trim() != "")
            {
                m_objViewer.frmAllergich.txtInfo.Text = allergicMed.Trim();
                m_objViewer.frmAllergich.Show();
            }
            else
            {
                // Hidden before the text is cleared, so a stale allergy list from the previous
                // patient never stays on screen.
                m_objViewer.frmAllergich.Hide();
                m_objViewer.frmAllergich.txtInfo.Text = "";
            }           
        }
        #endregion
        /// <summary>
        /// 将DataTable中数据转换为clsMedStorePatientListInfo结构
        /// </summary>
        /// <param name="p_objSource">数据源</param>
        /// <param name="p_objPatList">clsMedStorePatientListInfo</param>
        public void m_mthDataTableToList(DataTable p_objSource, ref List<clsMedStorePatientListInfo> p_objPatList)
        {
            // The caller's list is always cleared first, so a null or empty table gives back an
            // empty list rather than the old entries.
            p_objPatList.Clear();
            if (p_objSource == null || p_objSource.Rows.Count == 0)
            {
                return;
            }
            else
            {
                // Each filter string is applied to the source view in turn, and the rows found by
                // each pass are appended in pass order. A patient can therefore appear in several
                // sections of the output, but always in this order of filters.
                List<string> lstFilter = new List<string>();
                DataView dv = dtbResult.DefaultView;
                // In statusTone 2 with call grouping flag "1", the output comes in three passes:
                // not yet called, called and not quit, then called and quit.
                if (m_objViewer.statusWindows.statusTone == 2 && m_strCallGroupFlag == "1")
                {
                    lstFilter.Add("called_int=0");
                    lstFilter.Add("called_int=1 and quit_int=0");
                    lstFilter.Add("called_int=1 and quit_int=1");
                }
                else
                {
                    // Otherwise the output comes in two passes: rows with quit_int 0, then rows
                    // with quit_int 1.
                    lstFilter.Add("quit_int=0");
                    lstFilter.Add("quit_int=1");
                }
                // Filter and sort are set on the table's shared DefaultView, so they stay applied
                // to p_objSource after this method returns.
                DataView dvSource = p_objSource.DefaultView;
                foreach (string strItem in lstFilter)
                {
                    // RowFilter is replaced on every pass, so only one filter is active at a time.
                    dvSource.RowFilter = strItem;
                    DataTable dtTempTable = p_objSource.Clone();
                    DataTable dtFif = p_objSource.Clone();
                    ///发药工作站
                    if (m_objViewer.statusWindows.statusTone == 2)
                    {
                        ///处方队列病人
                        if (m_strQueuePatientType == "0")
                        {
                            ///按挂号时间降序排序
                            if (m_strPatientListSortStyle == "1")
                            {
                                // Dispensing station with the recipe queue: sorts by
                                // RECORDDATE_DAT, descending when m_strPatientListSortStyle is "1"
                                // and ascending for any other value.
                                dvSource.Sort = "RECORDDATE_DAT DESC";
                            }
                            ///按挂号时间升序排序
                            else
                            {
                                dvSource.Sort = "RECORDDATE_DAT ASC";
                            }
                        }
                        ///处方和药队列病人
                        else
                        {
                            ///备药按治疗时间升序排序
                            if (m_strTreatDateSortType == "0")
                            {
                                // Dispensing station with the combined queue: sorts by
                                // treatdate_dat, ascending when m_strTreatDateSortType is "0" and
                                // descending for any other value.
                                dvSource.Sort = "treatdate_dat asc";
                            }
                            ///备药按治疗时间降序排序
                            else
                            {
                                dvSource.Sort = "treatdate_dat desc";
                            }
                        }
                    }
                    ///摆药工作站
                    else
                    {
                        ///按挂号时间降序排序
                        if (m_strPatientListSortStyle == "1")
                        {
                            // Any other station sorts by RECORDDATE_DAT, with the same "1" means
                            // descending rule.
                            dvSource.Sort = "RECORDDATE_DAT DESC";
                        }
                        ///按挂号时间升序排序
                        else
                        {
                            dvSource.Sort = "RECORDDATE_DAT ASC";
                        }
                    }
                    // Rebuilt on every pass, so grouping never mixes rows across filter passes.
                    Dictionary<string, List<DataRow>> dicData = new Dictionary<string, List<DataRow>>();

                    //按病人卡号和状态分组
                    foreach (DataRowView rowView in dvSource)
                    {
                        // The key is card ID followed directly by PSTATUS_INT. For example, card
                        // "1001" with status "2" gives "10012", so rows for the same card and
                        // status collect in one group.
                        string strKey = rowView["PATIENTCARDID_CHR"].ToString() + rowView["PSTATUS_INT"].ToString();

                        if (!dicData.ContainsKey(strKey))
                        {
                            List<DataRow> lstRows = new List<DataRow>();
                            dicData.Add(strKey, lstRows);
                        }

                        // Rows keep their sorted view order inside each group.
                        dicData[strKey].Add(rowView.Row);

                    }
                    clsMedStorePatientListInfo objPatient = null;
                    clsOutPatientRecipeInfo objRecipe = null;
                    // Grouping sets only the order of the output. Each row still becomes its own
                    // patient entry holding a single recipe.
                    foreach (string strKey in dicData.Keys)
                    {
                        foreach (DataRow row in dicData[strKey])
                        {
                              // A fresh patient object per row, so every object in p_objPatList
                              // has exactly one entry in m_objRecipeList.
                              objPatient = new clsMedStorePatientListInfo();
                              objPatient.m_objRecipeList = new List<clsOutPatientRecipeInfo>();
                            // The four date columns are parsed only when their text is non-blank;
                            // otherwise the object's date fields keep their defaults.
                            if (row["BIRTH_DAT"].ToString().Trim() != string.Empty)
                            {
                                objPatient.m_datBIRTH_DAT = Convert.ToDateTime(row["BIRTH_DAT"].ToString());
                            }
                            if (row["GIVEDATE_DAT"].ToString().Trim() != string.Empty)
                            {
                                objPatient.m_datGIVEDATE_DAT = Convert.ToDateTime(row["GIVEDATE_DAT"].ToString());
                            }
                            if (row["RETURNDATE_DAT"].ToString().Trim() != string.Empty)
                            {
                                objPatient.m_datRETURNDATE_DAT = Convert.ToDateTime(row["RETURNDATE_DAT"].ToString());
                            }
                            if (row["TREATDATE_DAT"].ToString().Trim() != string.Empty)
                            {
                                objPatient.m_datTREATDATE_DAT = Convert.ToDateTime(row["TREATDATE_DAT"].ToString());
                            }
                            objPatient.m_strAUTOPRINT_INT = row["AUTOPRINT_INT"].ToString().Trim();
                            objPatient.m_strGIVEEMP_CHR = row["GIVEEMP_CHR"].ToString().Trim();
                            objPatient.m_strHOMEPHONE_VCHR = row["HOMEPHONE_VCHR"].ToString().Trim();
                            objPatient.m_strIDCARD_CHR = row["IDCARD_CHR"].ToString().Trim();
                            objPatient.m_strINJECTPRINT_INT = row["INJECTPRINT_INT"].ToString().Trim();
                            objPatient.m_strLASTNAME_VCHR = row["LASTNAME_VCHR"].ToString().Trim();
                            objPatient.m_strMEDSTOREID_CHR = row["MEDSTOREID_CHR"].ToString().Trim();
                            objPatient.m_strNAME_VCHR = row["NAME_VCHR"].ToString().Trim();
                            objPatient.m_strPATIENTCARDID_CHR = row["PATIENTCARDID_CHR"].ToString().Trim();
                            objPatient.m_strPATIENTID_CHR = row["PATIENTID_CHR"].ToString().Trim();
                            objPatient.m_strPAYTYPENAME_VCHR = row["PAYTYPENAME_VCHR"].ToString().Trim();
                            objPatient.m_strPSTATUS_INT = row["PSTATUS_INT"].ToString().Trim();
                            objPatient.m_strDIAG_VCHR = row["DIAG_VCHR"].ToString().Trim();
                            objPatient.m_strRETURNEMP_CHR = row["RETURNEMP_CHR"].ToString();
                            objPatient.m_strSENDNAME = row["SENDNAME"].ToString().Trim();
                            objPatient.m_strSENDWINDOWID = row["SENDWINDOWID"].ToString().Trim();
                            objPatient.m_strSERNO_CHR = row["SERNO_CHR"].ToString().Trim().Trim();
                            objPatient.m_strSEX_CHR = row["SEX_CHR"].ToString().Trim();
                            objPatient.m_strSID_INT = row["SID_INT"].ToString().Trim();
                            objPatient.m_strTREATEMP_CHR = row["TREATEMP_CHR"].ToString().Trim();
                            objPatient.m_strWINDOWID_CHR = row["WINDOWID_CHR"].ToString().Trim();
                            // called_int, orderno_int and currentcall_int are converted without a
                            // blank check, so they must hold numbers in every row.
                            objPatient.m_intCalled = Convert.ToInt16(row["called_int"]);
                            objPatient.m_intOrderNo = Convert.ToInt32(row["orderno_int"]);
                            objPatient.m_intCurrentCall = Convert.ToInt16(row["currentcall_int"]);
                            objPatient.m_strRecipeTypeName = row["recipetypename"].ToString();
                            objRecipe = new clsOutPatientRecipeInfo();
                            // Unlike the patient dates, this check does not trim, so only a value
                            // that converts to an exactly empty string is skipped.
                            if (row["RECORDDATE_DAT"].ToString() != string.Empty)
                            {
                                objRecipe.m_datRECORDDATE_DAT = Convert.ToDateTime(row["RECORDDATE_DAT"].ToString());
                            }
                            // The commit date is stored as formatted text to the minute, for
                            // example "2020-05-01 14:30".
                            objRecipe.m_strCommitDate = Convert.ToDateTime(row["commitdate_dat"]).ToString("yyyy-MM-dd HH:mm");
                            objRecipe.m_strDiagDept = row["deptname_vchr"].ToString().Trim();
                            objRecipe.m_strBREAKPSTATUS = row["BREAKPSTATUS"].ToString().Trim();
                            objRecipe.m_strCHECKNAME = row["CHECKNAME"].ToString().Trim();
                            objRecipe.m_strINTERNALNAME = row["INTERNALNAME"].ToString().Trim();
                            objRecipe.m_strINVOICENO_VCHR = row["INVOICENO_VCHR"].ToString().Trim();
                            objRecipe.m_strOPREMP_CHR = row["OPREMP_CHR"].ToString().Trim();
                            objRecipe.m_strOUTPATRECIPEID_CHR = row["OUTPATRECIPEID_CHR"].ToString().Trim();
                            objRecipe.m_strRECIPETYPE_INT = row["RECIPETYPE_INT"].ToString().Trim();
                            objRecipe.m_strSPLIT_INT = row["SPLIT_INT"].ToString().Trim();
                            objRecipe.m_strSTATUS_INT = row["STATUS_INT"].ToString().Trim();
                            objRecipe.m_strTYPENAME_VCHR = row["TYPENAME_VCHR"].ToString().Trim();
                            // createtype_int is read only when statusTone is 1, so that column is
                            // needed only in that station's query.
                            if (m_objViewer.statusWindows.statusTone == 1)
                            {
                                objRecipe.m_strCreatetype = row["createtype_int"].ToString().Trim();
                            }
                            // The recipe is attached before the patient is added, so every listed
                            // patient carries exactly one recipe.
                            objPatient.m_objRecipeList.Add(objRecipe);
                            p_objPatList.Add(objPatient);
                        }
                    }
                    dicData = null;
                }
            }
        }
        /// <summary>
        /// 判断当前列表视图中是否已存在病人信息
        /// </summary>
        /// <param name="m_objTemp"></param>
        /// <returns></returns>
        public bool m_mthJudgeExists(clsMedStorePatientListInfo m_objTemp)
        {
            // Compares the patient's SID text with m_strTempSid_int using ordinary string
            // equality, so case and padding must match exactly.
            if (m_objTemp.m_strSID_INT == m_strTempSid_int)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
