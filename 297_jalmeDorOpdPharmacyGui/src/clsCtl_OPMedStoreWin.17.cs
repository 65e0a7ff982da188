/*
 * Part of the pharmacy dispensing window controller. It handles the operator-confirmed action,
 * optional digital signing and barcode scanning. m_getData dispatches on the shared intClick mode
 * to dispense, send, return, charge or cancel, and can print after a successful dispense.
 * m_blnDigitalSign builds one signature record and passes it to a sign manager that is loaded at
 * runtime. Scanning works through m_mthLocateMed, which first calls m_mthLocateRecipe to select
 * the patient row and then checks off rows in the medicine detail list. A summary-sheet scan is
 * accepted last, and only then is m_mthClick called. These methods share the viewer's controls,
 * m_alScanIDArr, isAutoPrint and m_objSeleRow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Messaging;
using System.Reflection;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 药房领药管理控制器
    /// </summary>
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        /// <summary>
        /// 获取登录人信息
        /// </summary>
        /// <param name="m_strEmpNo">工号</param>
        /// <param name="employee"></param>
        /// <param name="employName"></param>
        public void m_getData(string m_strEmpNo, string employee, string employName, bool IsAutoPrint, string strRemark)
        {
            // employName is stored in p_strSentMan on every call, whatever intClick holds,
            // including values no case handles.
            p_strSentMan = employName;
            // intClick selects the action, following the case labels: 0 dispense, 1 send, 2
            // return, 3 charge, 4 cancel; any other value does nothing.
            switch (intClick)
            {
                case 0://调剂
                    long r = m_mthSend(employee, employName, objRecipe);
                    // Printing happens only when auto print was requested and m_mthSend returned
                    // exactly 1; any other result code skips it.
                    if (IsAutoPrint && r == 1)
                    {
                        try
                        {
                            // strEmpName is assigned before Print() starts, so it already holds
                            // the operator's name while the document prints.
                            strEmpName = employName;
                            m_objViewer.PrintDocu.Print();
                            string cbWindowsLble = (string)m_objViewer.cbWindows.Tag;
                            // The print is recorded using the window tag and the sixth subitem
                            // (index 5) of the first selected patient row, parsed as int. A
                            // non-numeric cell or an empty selection throws and is handled by the
                            // catch below.
                            m_objDomain.m_lngPrintSucc(cbWindowsLble,
                                int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text.ToString()), 0);
                        }
                        catch (Exception ex)
                        {
                            // Any print or record failure is shown as a message, and execution
                            // continues to the focus change below.
                            MessageBox.Show(ex.Message, "门诊药房", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }
                    // Focus returns to m_txtSeqID after every dispense attempt, printed or not.
                    m_objViewer.m_txtSeqID.Focus();
                    break;
                case 1://已配药
                    m_mthDosageData(employee, employName, m_strEmpNo, false);//发药
                    break;
                case 2://退药
                    m_mthBreak(employee, strRemark);
                    break;
                case 3://收费：传入退药人
                    if (m_objViewer.m_lsvPatientDetial.CheckedItems.Count >= 0)
                    {
                        // The array length equals the checked count, and the loop fills it in list
                        // order. Example: with rows 0, 2 and 5 checked, the array is [tag0, tag2,
                        // tag5] and Len ends at 3.
                        clsOutpatientRecipe_VO[] objOutRecipeArr = new clsOutpatientRecipe_VO[m_objViewer.m_lsvPatientDetial.CheckedItems.Count];
                        int Len = 0;
                        for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[i].Checked)
                            {
                                // Each checked row's Tag is cast directly; a checked row whose Tag
                                // is another type throws InvalidCastException, which is not caught
                                // here.
                                objOutRecipeArr[Len] = (clsOutpatientRecipe_VO)m_objViewer.m_lsvPatientDetial.Items[i].Tag;
                                Len++;
                            }
                        }
                        // Flag 1 is passed for charge; the cancel case below passes -1 with the
                        // same kind of array and remark.
                        m_mthOutpatrecipeManage(employee, objOutRecipeArr, strRemark, 1);
                    }
                    break;
                case 4://取消
                    if (m_objViewer.m_lsvPatientDetial.CheckedItems.Count >= 0)
                    {
                        clsOutpatientRecipe_VO[] objOutRecipeArr = new clsOutpatientRecipe_VO[m_objViewer.m_lsvPatientDetial.CheckedItems.Count];
                        int Len = 0;
                        for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[i].Checked)
                            {
                                objOutRecipeArr[Len] = (clsOutpatientRecipe_VO)m_objViewer.m_lsvPatientDetial.Items[i].Tag;
                                Len++;
                            }
                        }
                        // Same collection as the charge case; only the -1 flag differs.
                        m_mthOutpatrecipeManage(employee, objOutRecipeArr, strRemark, -1);
                    }
                    break;
            }
        }

        /// <summary>
        /// 显示药品退回明细按钮方法段
        /// </summary>
        internal void m_mthShowRecedeDrugDetail()
        {
            // The required tab depends on m_intYX: 0 needs tab index 1, any other value needs tab
            // index 2; on any other tab the method returns.
            if (m_objViewer.m_intYX == 0)//中药房
            {
                if (m_objViewer.tab.SelectedIndex != 1) return;
            }
            else
            {
                if (m_objViewer.tab.SelectedIndex != 2) return;
            }
            // Only statusTone 2 opens the form, and a new instance is created on each call.
            if ((m_objViewer.statusWindows.statusTone == 2))
            {
                frmRecedeDrugDetail objfrmRecedeDrugDetail = new frmRecedeDrugDetail();
                objfrmRecedeDrugDetail.AutoScaleMode = AutoScaleMode.None;
                // The form opens as a child of the viewer's MDI parent.
                objfrmRecedeDrugDetail.MdiParent = m_objViewer.MdiParent;
                objfrmRecedeDrugDetail.Show();
            }
        }
        #region 电子回盖

        /// <summary>
        /// 电子签名
        /// </summary>
        /// <returns></returns>
        private bool m_blnDigitalSign(int p_intType, string p_strSid, string p_strEmpId, string p_strEmpName, out List<clsDSEncryption_VO> p_lstEncryptionVO)
        {
            // The out list stays null unless m_lngSign assigns it, so callers get null on the
            // early return and on exceptions.
            p_lstEncryptionVO = null;
            bool blnSuccuss = false;
            // Signing is controlled by setting "1138" for the ID in m_strHJALRIRIAID_CHR; any
            // value other than "1" skips signing and reports success.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1138", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
            {
                blnSuccuss = true;
                return blnSuccuss;
            }
            try
            {
                // The assembly is loaded from the application startup folder at run time. If
                // loading or instance creation fails, control goes to the catch and the method
                // returns false without a message.
                System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Base.RecordMark.Gui.dll");
                object objg = asm.CreateInstance("jalmeDor.Base.RecordMark.Gui.clsDigitalSignManager");
                List<clsDSDecryption_VO> objDSDecryptionVO = new List<clsDSDecryption_VO>();

                DateTime dt = Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime();
                string m_strPatientID = string.Empty;
                // The patient ID is empty when no row is selected.
                if (m_objSeleRow != null)
                {
                    m_strPatientID = m_objSeleRow.m_strPATIENTID_CHR;
                }
                long ret;

                // p_intType 0 builds the TREAT record with form ID frmOPMedStoreWin_Treat; any
                // other value builds the SEND record with frmOPMedStoreWin_Send.
                if (p_intType == 0)
                {
                    clsDSDecryption_VO objDecryptionVO = new clsDSDecryption_VO();
                    StringBuilder strDSDECRYPTION_TXT = new StringBuilder(1024);
                    StringBuilder strSTRUCT_TXT = new StringBuilder(1024);

                    // The data document carries the actual values, and the date comes from
                    // dt.ToString() in the current culture.
                    strDSDECRYPTION_TXT.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    strDSDECRYPTION_TXT.Append("<SID>").Append(p_strSid).Append("</SID>");
                    strDSDECRYPTION_TXT.Append("<PATIENTID>").Append(m_strPatientID).Append("</PATIENTID>");
                    strDSDECRYPTION_TXT.Append("<TREATEMPID>").Append(p_strEmpId).Append("</TREATEMPID>");
                    strDSDECRYPTION_TXT.Append("<TREATEMPNAME>").Append(p_strEmpName).Append("</TREATEMPNAME>");
                    strDSDECRYPTION_TXT.Append("<TREATDATE>").Append(dt.ToString()).Append("</TREATDATE>");
                    strDSDECRYPTION_TXT.Append("</TABLE></HIS>");

                    // strSTRUCT_TXT repeats the same element layout with every element empty,
                    // describing the structure of the data document.
                    strSTRUCT_TXT.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    strSTRUCT_TXT.Append("<SID>").Append("</SID>");
                    strSTRUCT_TXT.Append("<PATIENTID>").Append("</PATIENTID>");
                    strSTRUCT_TXT.Append("<TREATEMPID>").Append("</TREATEMPID>");
                    strSTRUCT_TXT.Append("<TREATEMPNAME>").Append("</TREATEMPNAME>");
                    strSTRUCT_TXT.Append("<TREATDATE>").Append("</TREATDATE>");
                    strSTRUCT_TXT.Append("</TABLE></HIS>");

                    objDecryptionVO.m_strDSDECRYPTION_TXT = strDSDECRYPTION_TXT.ToString();
                    objDecryptionVO.m_strSTRUCT_TXT = strSTRUCT_TXT.ToString();
                    objDecryptionVO.m_strFORMID_VCHR = "frmOPMedStoreWin_Treat";
                    objDecryptionVO.m_strFORMRECORDID_VCHR = "";
                    objDecryptionVO.m_strRegisterId = m_strPatientID;
                    objDecryptionVO.m_strSIGNIDID_VCHR = p_strEmpId;
                    objDecryptionVO.m_strSIGNNAME_VCHR = p_strEmpName;
                    objDecryptionVO.m_strDESCRIPTION_VCHR = "配药人电子签名";
                    objDSDecryptionVO.Add(objDecryptionVO);
                }
                else
                {
                    clsDSDecryption_VO objDecryptionVO = new clsDSDecryption_VO();
                    StringBuilder strDSDECRYPTION_TXT = new StringBuilder(1024);
                    StringBuilder strSTRUCT_TXT = new StringBuilder(1024);

                    // Same layout as the type 0 branch, with SENDEMPID, SENDEMPNAME and SENDDATE
                    // in place of the TREAT elements.
                    strDSDECRYPTION_TXT.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    strDSDECRYPTION_TXT.Append("<SID>").Append(p_strSid).Append("</SID>");
                    strDSDECRYPTION_TXT.Append("<PATIENTID>").Append(m_strPatientID).Append("</PATIENTID>");
                    strDSDECRYPTION_TXT.Append("<SENDEMPID>").Append(p_strEmpId).Append("</SENDEMPID>");
                    strDSDECRYPTION_TXT.Append("<SENDEMPNAME>").Append(p_strEmpName).Append("</SENDEMPNAME>");
                    strDSDECRYPTION_TXT.Append("<SENDDATE>").Append(dt.ToString()).Append("</SENDDATE>");
                    strDSDECRYPTION_TXT.Append("</TABLE></HIS>");

                    strSTRUCT_TXT.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    strSTRUCT_TXT.Append("<SID>").Append("</SID>");
                    strSTRUCT_TXT.Append("<PATIENTID>").Append("</PATIENTID>");
                    strSTRUCT_TXT.Append("<SENDEMPID>").Append("</SENDEMPID>");
                    strSTRUCT_TXT.Append("<SENDEMPNAME>").Append("</SENDEMPNAME>");
                    strSTRUCT_TXT.Append("<SENDDATE>").Append("</SENDDATE>");
                    strSTRUCT_TXT.Append("</TABLE></HIS>");

                    objDecryptionVO.m_strDSDECRYPTION_TXT = strDSDECRYPTION_TXT.ToString();
                    objDecryptionVO.m_strSTRUCT_TXT = strSTRUCT_TXT.ToString();
                    objDecryptionVO.m_strFORMID_VCHR = "frmOPMedStoreWin_Send";
                    objDecryptionVO.m_strFORMRECORDID_VCHR = "";
                    objDecryptionVO.m_strRegisterId = m_strPatientID;
                    objDecryptionVO.m_strSIGNIDID_VCHR = p_strEmpId;
                    objDecryptionVO.m_strSIGNNAME_VCHR = p_strEmpName;
                    objDecryptionVO.m_strDESCRIPTION_VCHR = "发药人电子签名";
                    objDSDecryptionVO.Add(objDecryptionVO);
                }

                // The call is bound through dynamic at run time, so a missing or mismatched
                // m_lngSign throws into the catch instead of failing at build.
                ret = ((dynamic)objg).m_lngSign(objDSDecryptionVO, out p_lstEncryptionVO);//签名
                objg = null;
                // Return codes 1 and 9 both count as success; any other code shows an error box
                // and returns false.
                if ((ret != 9) && (ret != 1))
                {
                    MessageBox.Show("电子签名失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnSuccuss = false;
                }
                else
                {
                    blnSuccuss = true;
                }

            }
            catch
            {
                // Exceptions are swallowed here without a message, and the caller only sees false.
                blnSuccuss = false;
            }
            return blnSuccuss;
        }
        #endregion
        #region 药师扫描
        /// <summary>
        /// 药师扫描
        /// </summary>
        internal void m_mthLocateMed()
        {
            try
            {
                // isAutoPrint is true for the whole scan and is reset in finally, even after an
                // early return or an exception.
                isAutoPrint = true;
                // Input is classified by trimmed length. Exactly 10 is a prescription barcode, and
                // more than 18 is a recipe ID plus a suffix. Lengths 11–18 and under 10 do
                // nothing.
                if (m_objViewer.m_txtInput.Text.Trim().Length == 10)//处方条码
                {
                    m_mthLocateRecipe(m_objViewer.m_txtInput.Text.Trim());
                }
                else if (m_objViewer.m_txtInput.Text.Trim().Length > 18)//汇总单条码
                {
                    // Example: 18 ID characters followed by "-3" give strRecipeID as the first 18
                    // characters, strID "3" and intSeqno 3; a suffix "-1-2" becomes "12".
                    string strRecipeID = m_objViewer.m_txtInput.Text.Trim().Substring(0, 18);
                    string strID = m_objViewer.m_txtInput.Text.Trim().Substring(18).Replace("-", "");
                    int intSeqno;
                    // A suffix that does not parse leaves intSeqno at 0.
                    Int32.TryParse(strID, out intSeqno);

                    // The full scanned text is passed so the patient row is located and selected
                    // before any detail row is checked.
                    m_mthLocateRecipe(m_objViewer.m_txtInput.Text.Trim());
                    // A suffix made only of hyphens leaves strID empty, so nothing beyond locating
                    // is done.
                    if (strID.Length > 0)
                    {
                        // A suffix of "0" marks the summary sheet.
                        if (strID == "0")//扫描的是汇总单
                        {

                            DataRow dr = null;
                            // Every detail row must belong to the scanned recipe and already be
                            // checked. The first row that fails shows its message and ends the
                            // scan.
                            foreach (ListViewItem lstItem in m_objViewer.m_lsvMedicineDetail.Items)
                            {
                                dr = lstItem.Tag as DataRow;
                                if (dr["outpatrecipeid_chr"].ToString() == strRecipeID)
                                {
                                    if (!lstItem.Checked)
                                    {
                                        m_objViewer.m_txtInput.Focus();
                                        m_objViewer.m_txtInput.SelectAll();
                                        frmMessageBoxNoFocus obj = new frmMessageBoxNoFocus();
                                        obj.m_txtInfo.Text = "还有处方明细没扫描！\n请最后扫描汇总单!";
                                        obj.ShowDialog();
                                        return;
                                    }
                                }
                                else
                                {
                                    m_objViewer.m_txtInput.Focus();
                                    m_objViewer.m_txtInput.SelectAll();
                                    frmMessageBoxNoFocus obj = new frmMessageBoxNoFocus();
                                    obj.m_txtInfo.Text = "处方号不符合!\n请确认再扫描！";
                                    obj.ShowDialog();
                                    return;
                                }
                            }
                            // All rows passed, or the list was empty, so the code is recorded once
                            // in m_alScanIDArr and m_mthClick is called.
                            m_objViewer.m_txtInput.Focus();
                            m_objViewer.m_txtInput.SelectAll();
                            if (!m_objViewer.m_alScanIDArr.Contains(m_objViewer.m_txtInput.Text.Trim()))
                                m_objViewer.m_alScanIDArr.Add(m_objViewer.m_txtInput.Text.Trim());
                            clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "药品汇总单已扫描");
                            m_mthClick();
                        }
                        else//扫描的是明细
                        {
                            DataRow dr = null;
                            int p_serialno;
                            // Searches for the detail row whose 1-based position equals the
                            // scanned number.
                            foreach (ListViewItem lstItem in m_objViewer.m_lsvMedicineDetail.Items)
                            {
                                // Rows without a Tag are skipped.
                                if (lstItem.Tag == null)
                                {
                                    continue;
                                }
                                dr = lstItem.Tag as DataRow;
                                Int32.TryParse(dr["rowno_vchr2"].ToString(), out p_serialno);
                                // rowno_vchr2 is 0-based while the scanned number is 1-based, so a
                                // row with "2" matches suffix 3; an unparsable rowno becomes 0,
                                // which matches suffix 1.
                                p_serialno = p_serialno + 1;
                                // Reaching a row of a different recipe ends the scan with a
                                // mismatch message, even if a matching row comes later.
                                if (dr["outpatrecipeid_chr"].ToString() == strRecipeID)
                                {
                                    if (p_serialno == intSeqno)
                                    {
                                        lstItem.Checked = true;
                                        lstItem.EnsureVisible();
                                        m_objViewer.m_txtInput.Focus();
                                        m_objViewer.m_txtInput.SelectAll();
                                        if (!m_objViewer.m_alScanIDArr.Contains(m_objViewer.m_txtInput.Text.Trim()))
                                            m_objViewer.m_alScanIDArr.Add(m_objViewer.m_txtInput.Text.Trim());
                                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "药品已扫描");
                                        // Only the first matching row is checked; if none matches,
                                        // no message is shown.
                                        break;
                                    }
                                    else
                                        continue;
                                }
                                else
                                {
                                    m_objViewer.m_txtInput.Focus();
                                    m_objViewer.m_txtInput.SelectAll();
                                    frmMessageBoxNoFocus obj = new frmMessageBoxNoFocus();
                                    obj.m_txtInfo.Text = "处方号不符合！\n请确认再扫描！";
                                    obj.ShowDialog();
                                    return;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during scanning is shown in the no-focus message box.
                frmMessageBoxNoFocus obj = new frmMessageBoxNoFocus();
                obj.m_txtInfo.Text = ex.Message;
                obj.ShowDialog();
            }
            finally
            {
                isAutoPrint = false;
            }
        }

        /// <summary>
        /// 设置患者记录选中
        /// </summary>
        /// <param name="strRecipeID"></param>
        private void m_mthLocateRecipe(string strRecipeID)
        {
            // A 10-character barcode is replaced by the recipe ID from the domain lookup; input of
            // any other length is used as given.
            if (strRecipeID.Length == 10)//执行处方条码转换
            {
                m_objDomain.m_lngGetPrescriptionIdByBarcode(strRecipeID, out strRecipeID);
            }
            clsMedStorePatientListInfo objPatientListVO = null;
            foreach (ListViewItem selectItem in m_objViewer.m_lsvPatientDetial.Items)
            {
                objPatientListVO = selectItem.Tag as clsMedStorePatientListInfo;
                // Only patient rows with at least one recipe are compared, and only against their
                // first recipe's ID.
                if (objPatientListVO.m_objRecipeList.Count > 0)
                {
                    if (objPatientListVO.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR == strRecipeID)
                    {
                        selectItem.Selected = true;
                        selectItem.EnsureVisible();
                        m_objViewer.m_txtInput.Focus();
                        m_objViewer.m_txtInput.SelectAll();
                        //保存已扫描过的条码
                        if (!m_objViewer.m_alScanIDArr.Contains(strRecipeID))
                            m_objViewer.m_alScanIDArr.Add(strRecipeID);
                        // Resets scan progress for the newly located patient by unchecking every
                        // medicine detail row.
                        foreach (ListViewItem iitem in m_objViewer.m_lsvMedicineDetail.Items)
                        {
                            iitem.Checked = false;
                            // This runs once per detail row, so when the list has rows
                            // m_alScanIDArr ends empty, including the ID just added; with no rows
                            // the ID stays.
                            m_objViewer.m_alScanIDArr.Clear();//清除扫描过条码集合
                        }
                        // The search stops at the first matching patient row.
                        return;
                    }
                }
            }
            // Not in the list: an 18-character ID is looked up with mode 1 to find which window
            // holds it; other lengths end silently.
            if (strRecipeID.Length == 18)
            {
                string strFlag;
                string d_message;
                m_objDomain.m_lngGetMedSendWininfo(1, strRecipeID, out strFlag, out d_message);
                // A non-empty strFlag names the window to send the patient to; null or empty means
                // the prescription was not found.
                if (strFlag != "" && strFlag != null)
                {
                    m_objViewer.m_txtInput.Focus();
                    m_objViewer.m_txtInput.SelectAll();
                    frmMessageBoxNoFocus objs = new frmMessageBoxNoFocus();
                    objs.m_txtInfo.Text = "请到   [" + strFlag + "]  取药";
                    objs.ShowDialog();
                }
                else
                {
                    m_objViewer.m_txtInput.Focus();
                    m_objViewer.m_txtInput.SelectAll();
                    frmMessageBoxNoFocus objs = new frmMessageBoxNoFocus();
                    objs.m_txtInfo.Text = "找不到该处方…\n请确认后再扫描！！";
                    objs.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 中药定位处方
        /// </summary>
        /// <param name="strRecipeBarcode"></param>
        public void m_mthLocateRecipeYX(string strRecipeBarcode)
        {
            // The ID stays empty unless a 10-character barcode converts to one.
            string strRecipeId = string.Empty;
            if (strRecipeBarcode.Length == 10)//执行处方条码转换
            {
                long lngres = m_objDomain.m_lngGetPrescriptionIdByBarcode(strRecipeBarcode, out strRecipeId);
            }
            // Empty means any input that is not a convertible 10-character barcode is rejected
            // with a message, and the input box is cleared.
            if (string.IsNullOrEmpty(strRecipeId))
            {
                m_objViewer.m_txtInputYX.Clear();
                m_objViewer.m_txtInputYX.Focus();
                m_objViewer.m_txtInputYX.SelectAll();
                frmMessageBoxNoFocus objs = new frmMessageBoxNoFocus();
                objs.m_txtInfo.Text = "找不到该处方…\n请确认后再扫描！！";
                objs.ShowDialog();
                return;
            }
            clsMedStorePatientListInfo objPatientListVO = null;
            foreach (ListViewItem selectItem in m_objViewer.m_lsvPatientDetial.Items)
            {
                objPatientListVO = selectItem.Tag as clsMedStorePatientListInfo;
                // Matching works as in m_mthLocateRecipe, but m_alScanIDArr and the detail checks
                // are left untouched.
                if (objPatientListVO.m_objRecipeList.Count > 0)
                {
                    if (objPatientListVO.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR == strRecipeId)
                    {
                        selectItem.Selected = true;
                        selectItem.EnsureVisible();
                        m_objViewer.m_txtInputYX.Focus();
                        m_objViewer.m_txtInputYX.SelectAll();
                        return;
                    }
                }
            }
            if (strRecipeId.Length == 18)
            {
                string strMessage;
                string d_message;
                // Lookup mode is 1 by default and 2 when statusTone is 1.
                int intstuas = 1;
                if (m_objViewer.statusWindows.statusTone == 1)//单个窗口
                {
                    intstuas = 2;
                }
                m_objDomain.m_lngGetMedSendWininfo(intstuas, strRecipeId, out strMessage, out d_message);
                if (strMessage != "" && strMessage != null)
                {
                    m_objViewer.m_txtInputYX.Clear();
                    m_objViewer.m_txtInputYX.Focus();
                    m_objViewer.m_txtInputYX.SelectAll();
                    frmMessageBoxNoFocus objs = new frmMessageBoxNoFocus();
                    // d_message is shown in the message after the date label, next to the window
                    // name.
                    objs.m_txtInfo.Text = "请到   [" + strMessage + "]  取药 日期为( " + d_message + " )";
                    objs.ShowDialog();
                }
                else
                {
                    m_objViewer.m_txtInputYX.Clear();
                    m_objViewer.m_txtInputYX.Focus();
                    m_objViewer.m_txtInputYX.SelectAll();
                    frmMessageBoxNoFocus objs = new frmMessageBoxNoFocus();
                    objs.m_txtInfo.Text = "找不到该处方…\n请确认后再扫描！！";
                    objs.ShowDialog();
                }
            }
        }
        #endregion
    }
}
