/*
 * Refreshes the outpatient pharmacy dispensing window's patient queues and drives automatic
 * printing and dispensing. m_mthGetPatientQueue stops the dispensing timer and remembers the
 * selected prescription SID. It then reloads patients from the domain by window, rebuilds the list
 * views, collects patient and recipe IDs for automatic printing, prints them, and restarts the
 * timer. The two auto-dispense methods walk a pending list, selecting each row and either
 * dispensing it through m_mthDosageData or marking it printed and removing it. The methods share
 * state in m_objSeleRow, isAutoPrint, blFrist, intPatent, dtbResult and dtbMatResult, and the
 * isAutoPrint flag makes a refresh requested during recipe printing return at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Pharmacy.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Login;
using jalmeDor.Pub.ReadCard;
using System.Drawing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using TTsClient;
using System.Linq.Expressions;

using Newtonsoft.Json;
using jalmeDor.Print.Recipe;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 药剂科发药配药窗体.
    /// </summary>
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region - 方法 -
        /// <summary>
        /// 根据病人用药窗口和状态取患者队列.
        /// </summary>
        public void m_mthGetPatientQueue()
        {
            // Any call made while isAutoPrint is set returns here, before the timer is disabled,
            // so a refresh can never rebuild the lists while the recipe print loop below is still
            // running.
            if (isAutoPrint) return;
           
            // 每次都停止计时
            m_objViewer.m_timer.Enabled = false; // 计时发药先关闭
            // This count is the baseline for the new-bill prompt near the end of the method. For
            // example, 5 rows before the refresh and 6 after gives the "有新的发药单!" message, unless
            // this is the first load (blFrist).
            intPatent = m_objViewer.m_lsvPatientDetial.Items.Count;         // 刷新前当前列表中的人数，用于判断是否有新的单据
            Int64 llngRecordes = 0;
            // After the lists are cleared and refilled, m_mthFindRow uses this SID to reselect the
            // same prescription.
            string strSeleSID = string.Empty;   // 当前选中的处方单的sid，在重新刷新列表后要用到
            // 放这里的原因是需要记住刷新前的选中行索引，否则，可能会出现重刷后选中的行会处于最上面一行，造成假象
            string date =
                m_objViewer.DateTimeMana.Value.ToString("yyyy-MM-dd");
            // k keeps the selected row index of the pending list so the same position can be
            // reselected after the reload. It stays 0 when the selection came from listViewok or
            // nothing was selected.
            int k = 0;
            // With m_intYX 0 the tabs are m_lsvPatientDetial, listViewok and lisvBreak. With
            // m_intYX 1, lstUnprint is tab 0 and the other three shift up by one, which is why the
            // two branches read different lists.
            if (m_objViewer.m_intYX == 0)
            {
                // 默认药品
                if ((m_objViewer.tab.SelectedIndex == 0) &&
                    (m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0))
                {
                    // The selected index is read before the Items.Count check, so the Tag cast
                    // below uses the same index.
                    k = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;
                    if (m_objViewer.m_lsvPatientDetial.Items.Count>0)
                    m_objSeleRow =
                        (clsMedStorePatientListInfo) m_objViewer.m_lsvPatientDetial.Items[
                            m_objViewer.m_lsvPatientDetial
                                       .SelectedItems[0].Index].Tag;
                    strSeleSID = m_objSeleRow.m_strSID_INT;
                }
                else if (m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    m_objSeleRow =
                        (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[
                            m_objViewer.listViewok.SelectedItems[0].
                                Index].Tag;
                            strSeleSID = m_objSeleRow.m_strSID_INT;
                }
                else
                {
                    // With no selection in any list, the detail lists and the count and money
                    // labels are reset to zero so they do not show the previous patient.
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }
            else
            {
                // In the lstUnprint layout this overwrites the baseline set above, so the new-bill
                // check compares against the lstUnprint count instead.
                intPatent = m_objViewer.lstUnprint.Items.Count;         // 刷新前当前列表中的人数，用于判断是否有新的单据
                if ((m_objViewer.tab.SelectedIndex == 0) &&
                    (m_objViewer.lstUnprint.SelectedItems.Count > 0))
                {
                    k = m_objViewer.lstUnprint.SelectedItems[0].Index;
                    if (m_objViewer.lstUnprint.Items.Count > 0)
                        m_objSeleRow =
                            (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[
                                m_objViewer.lstUnprint
                                           .SelectedItems[0].Index].Tag;
                    strSeleSID = m_objSeleRow.m_strSID_INT;
                }
                else if ((m_objViewer.tab.SelectedIndex == 1) &&
                         (m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0))
                {
                    k = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;
                    if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        m_objSeleRow =
                            (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[
                                m_objViewer.m_lsvPatientDetial
                                           .SelectedItems[0].Index].Tag;
                    strSeleSID = m_objSeleRow.m_strSID_INT;
                }
                else if (m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    m_objSeleRow =
                        (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[
                            m_objViewer.listViewok.SelectedItems[0].
                                Index].Tag;
                    strSeleSID = m_objSeleRow.m_strSID_INT;
                }
                else
                {
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }
            // 根据选中的窗口进行刷新病人队列
            m_objViewer.statusWindows.isBreakCheck = false;
            // When m_intDiscriminateSendWindows is 1 and statusTone is 2, patients are loaded with
            // m_lngGetPatientListNotByWinID. Every other combination goes to
            // m_lngGetPatientListByWinID_Online, which also passes m_intPatientGreen. Both fill
            // dtbResult.
            if (m_objViewer.statusWindows.m_intDiscriminateSendWindows == 1 && m_objViewer.statusWindows.statusTone == 2)//处方单耗材
            {  
                llngRecordes = m_objDomain.m_lngGetPatientListNotByWinID(m_objViewer.statusWindows, date, out dtbResult, Dutydt,
                       m_objViewer.m_strDiagDeptID,false , m_objViewer.m_strNoDiagDeptID); // 根据窗口ID取值
                // The material table is reset on every pass through this branch, so the material
                // check after the list rebuild only sees rows fetched in this refresh.
                dtbMatResult = new DataTable();
                // The material queue is only queried for window "0001" and only when system
                // setting "5094" reads "1".
                if (m_objViewer.m_strWindowsID == "0001" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    List<string> stContainer = new List<string>();
                    // Parameter "1701" is split on ';'. Only a value with exactly two parts is
                    // used, and its second part becomes the window ID. For example "x;y" queries
                    // window "y"; a value with one or three parts skips the query.
                    stContainer = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("1701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
                    if (stContainer.Count == 2)
                    {
                        clsStatusWindows_VO m_status = new clsStatusWindows_VO();
                        m_status.strWindowID = stContainer[1].ToString();
                        m_status.statusTone = m_objViewer.statusWindows.statusTone;
                        // This call reuses the same domain query with a separate status object, so
                        // the main window's statusWindows is left unchanged. llngRecordes is
                        // overwritten by the material query's return value.
                        llngRecordes = m_objDomain.m_lngGetPatientListNotByWinID(m_status, date, out dtbMatResult, Dutydt,
                    m_objViewer.m_strDiagDeptID, false, m_objViewer.m_strNoDiagDeptID); // 根据窗口ID取值
                        if (dtbMatResult != null && dtbMatResult.Rows.Count > 0)
                        {
                            var dataView = dtbMatResult.DefaultView;
                            // The filter keeps only rows with PSTATUS_INT = 1. ToTable replaces
                            // dtbMatResult with just those rows, and any that remain enable the
                            // material button.
                            dataView.RowFilter = "PSTATUS_INT=1";
                            dtbMatResult = dataView.ToTable();
                            if (dtbMatResult.Rows.Count > 0)//如果有未发药的 病人
                            {
                                m_objViewer.m_btnGrantMaterial.Enabled = true;
                                clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
                            }
                        }
                    }
                }
                
            }else //处方单药品
                llngRecordes = m_objDomain.m_lngGetPatientListByWinID_Online(m_objViewer.statusWindows, date,
                    m_objViewer.m_intPatientGreen, out dtbResult, Dutydt,
                       m_objViewer.m_strDiagDeptID,false , m_objViewer.m_strNoDiagDeptID); // 根据窗口ID取值
          
            // lstUnprint is only cleared in the layout that uses it. All four lists are emptied
            // before m_mthFillListView places each patient, so no row is left over from the
            // previous refresh.
            if (m_objViewer.m_intYX == 1)
            {
                m_objViewer.lstUnprint.Items.Clear();
            }
            m_objViewer.m_lsvPatientDetial.Items.Clear();
            m_objViewer.listViewok.Items.Clear(); 
            m_objViewer.lisvBreak.Items.Clear(); 
            // The comparer calls y.CompareTo(x), so the list is sorted by treatment date
            // descending and the newest patients are filled first.
            m_mthDataTableToList(dtbResult, ref m_objPatientList); // 把dataTable换为list<>
            m_objPatientList.Sort((x, y) => y.m_datTREATDATE_DAT.CompareTo(x.m_datTREATDATE_DAT));
            // 要自动打印的科室或病人发药窗口的病人ID.
            ArrayList arlStrSendMedicineIDs = new ArrayList();
            // 要自动打印处方的病人ID.
            ArrayList arlStrAutoPrintIDs = new ArrayList();
            // 要自动打印临时医嘱的病人ID.
            ArrayList arlStrAutoPrintByInjectIDs = new ArrayList();
            //收集需要自动打印处方的处方号
            ArrayList arlStrAutoPrintOutPatRecipeId = new ArrayList();
            
            if (m_objPatientList.Count > 0)
            {
                for (int i = 0; i < m_objPatientList.Count; i++)
                {
                    // 把病人添加到列表视图中.
                    m_mthFillListView(m_objPatientList[i]);

                    // Auto-print IDs are collected only on statusTone 1 windows and only when
                    // checkBox3 or checkBox4 is ticked. Patients are still added to the views
                    // regardless.
                    if (m_objViewer.statusWindows.statusTone == 1 && 
                        (m_objViewer.checkBox3.Checked || m_objViewer.checkBox4.Checked))
                    {
                        // 未自动打印过处方的
                        if (m_objPatientList[i].m_strAUTOPRINT_INT == "0")
                        {
                            for (int j = 0; j < m_objPatientList[i].m_objRecipeList.Count; j++)
                            {
                                // m_strIsAutoPrintRecipe picks the recipes: "0" takes every
                                // recipe, "1" only those with m_strCreatetype "1", and "2" only
                                // those with "0". When m_blnIsAutoPrintHavePY is set, a recipe
                                // with status "2" is left out of the recipe-ID list, but its
                                // patient SID is still added. The Contains check adds each SID at
                                // most once.
                                switch (m_objViewer.m_strIsAutoPrintRecipe)
                                {
                                    case "0":
                                        if(!(m_blnIsAutoPrintHavePY && m_objPatientList[i].m_objRecipeList[j].m_strSTATUS_INT == "2"))//拼药自动打印特殊处理
                                            arlStrAutoPrintOutPatRecipeId.Add(m_objPatientList[i].m_objRecipeList[j].m_strOUTPATRECIPEID_CHR);
                                        if (!arlStrAutoPrintIDs.Contains(m_objPatientList[i].m_strSID_INT))
                                            arlStrAutoPrintIDs.Add(m_objPatientList[i].m_strSID_INT);
                                        break;
                                    case "1":
                                        if (m_objPatientList[i].m_objRecipeList[j].m_strCreatetype == "1")
                                        {
                                            if (!(m_blnIsAutoPrintHavePY && m_objPatientList[i].m_objRecipeList[j].m_strSTATUS_INT == "2"))//拼药自动打印特殊处理
                                                arlStrAutoPrintOutPatRecipeId.Add(m_objPatientList[i].m_objRecipeList[j].m_strOUTPATRECIPEID_CHR);
                                            if (!arlStrAutoPrintIDs.Contains(m_objPatientList[i].m_strSID_INT))
                                                arlStrAutoPrintIDs.Add(m_objPatientList[i].m_strSID_INT);
                                        }
                                        break;
                                    case "2":
                                        if (m_objPatientList[i].m_objRecipeList[j].m_strCreatetype == "0")
                                        {
                                            if (!(m_blnIsAutoPrintHavePY && m_objPatientList[i].m_objRecipeList[j].m_strSTATUS_INT == "2"))//拼药自动打印特殊处理
                                                arlStrAutoPrintOutPatRecipeId.Add(m_objPatientList[i].m_objRecipeList[j].m_strOUTPATRECIPEID_CHR);
                                            if (!arlStrAutoPrintIDs.Contains(m_objPatientList[i].m_strSID_INT))
                                                arlStrAutoPrintIDs.Add(m_objPatientList[i].m_strSID_INT);
                                        }
                                        break;
                                }
                            }
                        }

                        // 把启用自动打印的\且未打印的\非次日药品对应的病人ID添加到ArrayList中.
                        if (m_blnPrintSendMedBill && m_strPrintSendMedBill.Trim() == "0"
                            // 当值是"0",字符"未"去前后空格的"0"代表自动打印配药申请单
                            && m_objPatientList[i].m_strAUTOPRINT_INT == "0" &&
                            m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2" // 过滤次日药
                            )
                        {
                            arlStrSendMedicineIDs.Add(m_objPatientList[i].m_strSID_INT);
                        }
                        else if (m_blnPrintSendMedBill && m_strPrintSendMedBill == "1" // 当值是"1",自动打印发药清单
                                 && m_objPatientList[i].m_strAUTOPRINT_INT == "0" &&
                                 m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2" // 过滤次日药
                                 )
                        {
                            arlStrSendMedicineIDs.Add(m_objPatientList[i].m_strSID_INT);
                        }
                            // 当不启用自动打印申请单时,才判断是否自动打印注射单
                        else if (!m_blnPrintSendMedBill)
                        {
                            if (m_objPatientList[i].m_strINJECTPRINT_INT == "0"
                                && m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2" // 过滤次日药
                                )
                            {
                                arlStrAutoPrintByInjectIDs.Add(m_objPatientList[i].m_strSID_INT);
                            }
                        }
                    }
                }
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                //锁定之前选择的记录行  
           
                if (!m_objViewer.m_blnIsCallFlag)   // 没有叫号的才锁定
                {
                    if (m_objViewer.m_intYX == 0)
                    {
                        switch (m_objViewer.tab.SelectedIndex)
                        {
                            case 0:
                                this.m_mthFindRow(m_objViewer.m_lsvPatientDetial, strSeleSID, false);
                                break;
                            case 1:
                                this.m_mthFindRow(m_objViewer.listViewok, strSeleSID, false);
                                break;
                            case 2:
                                this.m_mthFindRow(m_objViewer.lisvBreak, strSeleSID, false);
                                break;
                        }
                    }
                    else
                    {
                        switch (m_objViewer.tab.SelectedIndex)
                        {
                            case 0:
                                this.m_mthFindRow(m_objViewer.lstUnprint, strSeleSID, false);
                                break;
                            case 1:
                                this.m_mthFindRow(m_objViewer.m_lsvPatientDetial, strSeleSID, false);
                                break;
                            case 2:
                                this.m_mthFindRow(m_objViewer.listViewok, strSeleSID, false);
                                break;
                            case 3:
                                this.m_mthFindRow(m_objViewer.lisvBreak, strSeleSID, false);
                                break;
                        }
                    }
                }
                // If nothing in m_lsvPatientDetial is selected after the restore, the first row's
                // patient supplies panel5.Tag and the window and store IDs. The saved index k is
                // then clamped into range and that row is selected. For example, k = 7 with 5 rows
                // becomes 4, and k stays 0 when the list had been empty.
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0 &&
                    m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    m_objSeleRow =
                        (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[0].
                            Tag;
                    m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                    barbarismWinID= m_objSeleRow.m_strWINDOWID_CHR;
                    barbarismStorageID=m_objSeleRow.m_strMEDSTOREID_CHR;
                    if (k > m_objViewer.m_lsvPatientDetial.Items.Count - 1)
                    {
                        k = m_objViewer.m_lsvPatientDetial.Items.Count - 1;
                    }
                    if (k < 0) { k = 0; }
                    m_mthSelPatientRow(k);
                    m_objViewer.m_lsvPatientDetial.Items[k].Selected = true;
                    m_objViewer.m_lsvPatientDetial.EnsureVisible(k);  //滚动到第k项 
                    m_objViewer.m_lsvPatientDetial.Items[k].Focused = true; //选中高亮
                    m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                    m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                }
            }
            // Because blFrist is cleared right after this check, the very first load never raises
            // the new-bill prompt, even though the baseline count was 0.
            if (m_objViewer.m_intYX == 0)
            {
                if ((blFrist == false) && (intPatent < m_objViewer.m_lsvPatientDetial.Items.Count))
                {
                    // 有新的单据！
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                }
            } else
            {
                if ((blFrist == false) && (intPatent < m_objViewer.lstUnprint.Items.Count))
                {
                    // 有新的单据！
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                }
            }
                //处方单耗材
            if (m_objViewer.m_strWindowsID == "0001" &&clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)=="1")
            {
                if (dtbMatResult != null && dtbMatResult.Rows.Count > 0)
                {
                    m_objViewer.m_btnGrantMaterial.Enabled = true;
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
                }
            }
            blFrist = false;   
            // 自动打印配药申请单、注射单
            if ((arlStrSendMedicineIDs.Count>0 || arlStrAutoPrintByInjectIDs.Count>0) &&m_objViewer.m_strAutoPrintStyle == "1")
            {
                // 打印配药申请单、注射单 时会更新数据库对应的打印标志.
                m_mthPrintAll(arlStrSendMedicineIDs, arlStrAutoPrintByInjectIDs);
            }
           // Recipe printing requires at least one collected recipe ID, a style of "2", "3" or
           // "4", and a statusTone 1 window, which is the same condition used when the IDs were
           // collected.
           if (arlStrAutoPrintOutPatRecipeId.Count > 0 && 
               (m_objViewer.m_strAutoPrintStyle == "2" || 
               m_objViewer.m_strAutoPrintStyle == "3" || m_objViewer.m_strAutoPrintStyle == "4")&&
                m_objViewer.statusWindows.statusTone == 1)
           {
               try
               {
                   // isAutoPrint makes a refresh requested during printing return at the top of
                   // this method, and m_mthFalseOrTrue(false) is called before printing begins.
                   // The finally block resets both on every exit, whether printing succeeds or
                   // throws.
                   isAutoPrint = true;
                   m_mthFalseOrTrue(false);
                   // The patients' status is updated with flag 0 for all collected SIDs before any
                   // recipe is printed, so the update has already been made even if a later print
                   // fails.
                   m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, arlStrAutoPrintIDs,0);//更新病人总的状态，防止打印出异常造成主界面不打印
                   bool isPrint = false;
                   string strOutPatRecipeId = string.Empty;
                   string errmsg = string.Empty;
                   clsLogText log = new clsLogText();
                   for (int i = 0; i < arlStrAutoPrintOutPatRecipeId.Count; i++)
                   {
                       strOutPatRecipeId = arlStrAutoPrintOutPatRecipeId[i].ToString();
                       // isPrint is reset for each recipe, so a success on one recipe does not
                       // hide a failure on the next.
                       isPrint = false;
                       
                       try
                       {
                           isPrint = m_mthShowPrint(strOutPatRecipeId, false);
                           
                       }
                       catch (Exception ex)
                       {
                           errmsg = ex.Message;
                       }
                       finally
                       {
                           // Each recipe gets at most two attempts, whether the call returned
                           // false or threw, and each failed attempt is logged with the recipe ID
                           // and the last exception message. A second failure is only logged, and
                           // the loop moves on to the next recipe.
                           if (isPrint == false)
                           {
                               log.LogError("处方自动打印第一次未打印成功，处方ID是" + strOutPatRecipeId + "\n相关报错信息:\n" + errmsg + "\n重试打印一次\n");
                               try
                               {
                                   isPrint = m_mthShowPrint(strOutPatRecipeId, false);
                               }
                               catch (Exception ex)
                               {
                                   errmsg = ex.Message;
                               }
                               finally
                               {
                                   if (isPrint == false)
                                   {
                                       log.LogError("处方自动打印第二次未打印成功，处方ID是" + strOutPatRecipeId + "\n相关报错信息:\n" + errmsg + "\n打印失败请检查打印机设置是否正常。\n");
                                   }
                               }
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
            //刷新病人后  重新给累计历史药品 
            this.m_mthCount();

            // 如果队列中无病人信息,清空药品信息列表!!
            if (m_objViewer.m_intYX == 0)
            {
                // An empty pending list on the active tab clears the detail lists and labels,
                // because the row-0 reselection above did not run and nothing else would replace
                // the previous patient's details.
                if ((m_objViewer.tab.SelectedIndex == 0) && (m_objViewer.m_lsvPatientDetial.Items.Count == 0))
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
                // In the lstUnprint layout, the details are cleared when tab 0 shows an empty
                // lstUnprint or tab 1 shows an empty m_lsvPatientDetial.
                if ((m_objViewer.tab.SelectedIndex == 0) && 
                    (m_objViewer.lstUnprint.Items.Count == 0)
                    || ((m_objViewer.tab.SelectedIndex == 1) && 
                    (m_objViewer.m_lsvPatientDetial.Items.Count == 0)))
                {
                    m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    m_objViewer.m_lblCount.Text = "0";
                    m_objViewer.m_lblMedMny.Text = "0";
                    m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }
            // The timer is re-enabled only when the method reaches its end. The early return at
            // the top leaves the timer state as it was.
            m_objViewer.m_timer.Enabled = true;  //计时发药开启
            if (m_objViewer.m_txtInputYX.Visible)
            {   
                m_objViewer.m_txtInputYX.Focus();
                m_objViewer.m_txtInputYX.SelectAll();
            }           
        }

        /// <summary>
        /// Auto-dispenses each row of m_lsvPatientDetial under the default operator in SaveEmp[0].
        /// If there is no operator ID, it shows a message, stops m_timerDispense and returns
        /// without dispensing.
        /// </summary>
        public void m_mthAutoDispenseAfterAutoPrint()
        {
            if (SaveEmp[0].empID == null || SaveEmp[0].empID == string.Empty)
            {
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "请先设置默认的操作员，以便进行自动配药！！");
                m_objViewer.m_timerDispense.Enabled = false;
                return;
            }
            for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
            {
                // Outside the three listed hospital types, a row whose recipe type name is empty
                // is skipped. For those three types every row goes on to the create-type check.
                m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[i].Tag;
                //TTS-CA在设置处方类别为急需后无法自动发药
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.TTSHJALRIRIA &&
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.SKLHJALRIRIA &&
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.YXYQHJALRIRIA &&
                    string.IsNullOrEmpty(m_objSeleRow.m_strRecipeTypeName) == true)
                {
                    continue;
                }
                int count = m_objViewer.m_lsvPatientDetial.Items.Count;
                if (count == 0)
                {
                    return;
                }
                // objRecipe is read from the selected item of m_lsvOpRecDetail after this row is
                // selected, so the row's prescriptions must already be shown and one of them
                // selected there.
                m_objViewer.m_lsvPatientDetial.Items[i].Selected = true; // 默认选中搜索到的记录
                m_objViewer.m_lsvPatientDetial.Items[i].Focused = true;
                objRecipe = null;
                objRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.TTSHJALRIRIA &&
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.SKLHJALRIRIA &&
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.YXYQHJALRIRIA)  //TTS-CA在设置处方类别为急需后无法自动发药
                {
                    // Outside the three hospital types, this mirrors the auto-print rule above.
                    // Setting "2" skips recipes created with type 1, and setting "1" skips those
                    // created with type 0.
                    if (objRecipe.Createtype_int == 1 && m_objViewer.m_strIsAutoPrintRecipe == "2")
                    {
                        continue;
                    }
                    if (objRecipe.Createtype_int == 0 && m_objViewer.m_strIsAutoPrintRecipe == "1")
                    {
                        continue;
                    }
                }
                // After m_mthDosageData is called, i-- makes the next iteration read index i
                // again. The loop moves past a row only through the continue paths or as the list
                // shrinks.
                m_mthDosageData(SaveEmp[0].empID, SaveEmp[0].empName, SaveEmp[0].empNo, true);
                i--;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void m_mthAutoDispenseAfterAutoPrint_YX()
        {
            // Empties lstUnprint row by row. Each patient is marked dispensing status "1" and
            // auto-printed "1", re-added to the views through m_mthFillListView, and then removed
            // from lstUnprint.
            if (SaveEmp[0].empID == null ||SaveEmp[0].empID == string.Empty)
            {
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "请先设置默认的操作员，以便进行自动配药！！");
                m_objViewer.m_timerDispense.Enabled = false;
            }
            for (int i = 0; i < m_objViewer.lstUnprint.Items.Count; i++)
            {
                m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[i].Tag;
                //投药完毕时自动发药
                int count = m_objViewer.lstUnprint.Items.Count;
                if (count == 0)
                {
                    return;
                }
                m_objViewer.lstUnprint.Items[i].Selected = true; // 默认选中搜索到的记录
                m_objViewer.lstUnprint.Items[i].Focused = true;
                //界面待配药打印了就不进待发药
                m_objSeleRow.m_strPSTATUS_INT = "1";
                m_objSeleRow.m_strAUTOPRINT_INT = "1";
                m_mthFillListView(m_objSeleRow);
                m_objViewer.lstUnprint.Refresh();
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();

                // The index to reselect is computed before removal. If the removed row was the
                // last one, the index moves up one. For example, with 3 rows and index 2 selected,
                // 2 rows remain and index 1 is selected.
                int index = m_objViewer.lstUnprint.SelectedItems[0].Index;
                if (index == m_objViewer.lstUnprint.Items.Count - 1)
                {
                    index--;
                }
                // The selected row is removed and the next iteration reads the same i. The loop
                // therefore ends once lstUnprint is empty, and the success message appears once
                // per row.
                m_objViewer.lstUnprint.Items.RemoveAt(m_objViewer.lstUnprint.SelectedItems[0].Index);
                if (m_objViewer.lstUnprint.Items.Count > 0)
                {
                    m_mthSelPatientRow(index);
                    m_objViewer.lstUnprint.Items[index].Selected = true;
                    m_objViewer.lstUnprint.Items[index].Focused = true;
                }
                this.m_mthCount();
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "已成功打印单据！");
                i--;
            }
        }

        #endregion

        /// <summary>
        /// 根据患者自动打印标志是否为"未"重置行的背景色
        /// </summary>
        /// <param name="p_objLsvItem">透视行对象</param>
        /// <param name="p_strPSTATUS_INT">配药状态</param>
        /// <param name="p_strAUTOPRINT_INT">自动打印标志</param>
        private void m_mthIsResetBackColorByAutoPrinted_Yxyq(ListViewItem p_objLsvItem, string p_strPSTATUS_INT, string p_strAUTOPRINT_INT)
        {
            // Only YXYQHJALRIRIA rows in dispensing status "1" are recoloured: unprinted rows get
            // the window colour, printed rows PaleGreen.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YXYQHJALRIRIA)
            {
                // 只处理待配药状态
                if (p_objLsvItem != null)
                {
                    // The one-element list makes this test equivalent to p_strPSTATUS_INT == "1".
                    // Rows with any other status keep their current colour.
                    var obj1 = new List<string>(new[] { "1" });
                    if (obj1.Contains(p_strPSTATUS_INT))
                    {
                        if (p_strAUTOPRINT_INT == "0")
                        {
                            p_objLsvItem.BackColor = System.Drawing.SystemColors.Window;
                        }
                        else
                        {
                            p_objLsvItem.BackColor = System.Drawing.Color.PaleGreen;//设置颜色 打印了处方的完变颜色
                        }
                    }                
                }                
            }
        }
    }
}
