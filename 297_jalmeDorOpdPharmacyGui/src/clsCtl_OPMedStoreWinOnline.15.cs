/*
 * Drives the outpatient pharmacy window's confirmed actions and barcode scanning. The action
 * picked earlier through intClick is dispatched to sending, dosage, break or batch recipe
 * handling, and a successful send can be printed automatically. Scanned prescription barcodes
 * select the matching patient row, or report which window holds the prescription. Scanned bottle
 * labels tick individual medicine rows and accept the summary sheet only at the end. An optional
 * electronic signature is produced by a library loaded at run time and is gated by a system
 * setting. The methods share controller state (intClick, objRecipe, m_objSeleRow, isAutoPrint) and
 * the viewer's lists and m_alScanIDArr.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text; //引用StringBuilder类
using System.Data;
using System.Reflection;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Login;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Data.Security;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {



        #region 业务流程

        /// <summary>
        /// Runs the action chosen earlier through intClick once the operator has confirmed.
        /// p_strSentMan is set before the switch, so it changes even when intClick is outside 0–4,
        /// in which case nothing else happens.
        /// </summary>
        public void m_getData(string m_strEmpNo, string employee,string employName,bool IsAutoPrint, string strRemark)
        {
            p_strSentMan = employName;
            switch (intClick)
            {
                case 0:
                    // Sends the current objRecipe. Printing is attempted only when auto print was
                    // requested and the send returned exactly 1.
                    long lngResult = m_mthSend(employee, employName, objRecipe);
                    if (IsAutoPrint && lngResult == 1)
                    {
                        try
                        {
                            strEmpName = employName; //用于打印
                            m_objViewer.PrintDocu.Print();

                            // The print record uses the integer in column index 5 of the first
                            // selected patient row. With no selection or non-numeric text, the
                            // exception goes to the catch below after the page has already
                            // printed.
                            m_objDomain.m_lngPrintSucc("0128", int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text.ToString()), 0);
                        }
                        catch (Exception err)
                        {
                            // Reports any failure from printing, the row lookup or the parse. The
                            // send that already succeeded is not rolled back.
                            MessageBox.Show(err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }

                    // Focus returns to the sequence box whether or not printing ran.
                    m_objViewer.m_txtSeqID.Focus();
                    break;
                case 1:
                    m_mthDosageData(employee, employName,m_strEmpNo, false);
                    break;
                case 2:
                    m_mthBreak(employee, strRemark);
                    break;
                case 3:
                    // Cases 3 and 4 build the same array and differ only in the final flag passed
                    // to m_mthOutpatrecipeManage (1 here, -1 below).
                    if (m_objViewer.m_lsvPatientDetial.CheckedItems.Count >= 0)
                    {
                        // The array is sized to the checked count and filled by walking Items in
                        // display order, with i as the next free slot. For example, if rows 0, 2
                        // and 5 are checked, the array has length 3 and holds their Tags in that
                        // order.
                        clsOutpatientRecipe_VO[] objRecipeArr = new clsOutpatientRecipe_VO[m_objViewer.m_lsvPatientDetial.CheckedItems.Count];

                        int i = 0;
                        for (int j = 0; j < m_objViewer.m_lsvPatientDetial.Items.Count; j++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[j].Checked)
                            {
                                // This is a direct cast, so every checked row's Tag must be a
                                // clsOutpatientRecipe_VO. Otherwise an InvalidCastException is
                                // thrown, and nothing in this method catches it.
                                objRecipeArr[i] = (clsOutpatientRecipe_VO)this.m_objViewer.m_lsvPatientDetial.Items[j].Tag;
                                i++;
                            }
                        }

                        m_mthOutpatrecipeManage(employee, objRecipeArr, strRemark, 1);
                    }
                    break;
                case 4:
                    if (m_objViewer.m_lsvPatientDetial.CheckedItems.Count >= 0)
                    {
                        clsOutpatientRecipe_VO[] objRecipeArr = new clsOutpatientRecipe_VO[m_objViewer.m_lsvPatientDetial.CheckedItems.Count];

                        int i = 0;
                        for (int j = 0; j < m_objViewer.m_lsvPatientDetial.Items.Count; j++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[j].Checked)
                            {
                                objRecipeArr[i] = (clsOutpatientRecipe_VO)this.m_objViewer.m_lsvPatientDetial.Items[j].Tag;
                                i++;
                            }
                        }

                        // Same batch as case 3, but with flag -1.
                        m_mthOutpatrecipeManage(employee, objRecipeArr, strRemark, -1);
                    }
                    break;

            }

        }
        #endregion

        /// <summary>
        /// 显示退药药品明细
        /// </summary>
        internal void m_mthShowRecedeDrugDetail()
        {
            // The detail form opens only from a specific tab: index 1 when m_intYX is 0, index 2
            // otherwise. On any other tab the call returns silently.
            if (m_objViewer.m_intYX == 0)
            {
                if (m_objViewer.tab.SelectedIndex != 1)
                {
                    return;
                }
            }
            else
            {
                if (m_objViewer.tab.SelectedIndex != 2)
                {
                    return;
                }
            }
            // A status tone of 2 is also required.
            if (m_objViewer.statusWindows.statusTone != 2)
            {
                return;
            }
            // Each call opens a new non-modal instance as a child of the viewer's MDI parent, with
            // auto scaling turned off.
            frmRecedeDrugDetail objfrm = new frmRecedeDrugDetail();
            objfrm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            objfrm.MdiParent = this.m_objViewer.MdiParent;
            objfrm.Show();

        }

        /// <summary>
        /// 电子签名
        /// </summary>
        /// <param name="p_intType">状态值，0：配药人；1：发药人</param>
        /// <param name="p_strSid">配药/发药签名</param>
        /// <param name="p_strEmpId">登陆账号</param>
        /// <param name="p_strEmpName">登陆名</param>
        /// <param name="p_lstEncryptionVO">数字签名加密后的vo</param>
        /// <returns>电子签名结果</returns>
        private bool m_blnDigitalSign(int p_intType, string p_strSid, string p_strEmpId, string p_strEmpName, out List<clsDSEncryption_VO> p_lstEncryptionVO)
        {
            // The out list is cleared first, so callers get null when signing is switched off or
            // fails before m_lngSign fills it.
            p_lstEncryptionVO = null;
            bool blnResult = false;

            // Setting "1138" is read for the current hospital value. Any value other than "1"
            // skips signing and reports success.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1138") != "1")
            {
                blnResult = true;
                return blnResult;
            }
            try
            {
                /**
                 * 功能：创建电子签名组装VO集合
                 * 当数字签名配置开关打开且使用电子签名时，到管理业务表之前先插入一条签名操作记录，防止冒用他人签名强制插入
                 */
                Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Base.RecordMark.Gui.dll");
                // The signing library is loaded by path from the startup folder and called
                // late-bound through dynamic. A missing file or type, including a null instance,
                // throws and ends in the catch below, which returns false.
                dynamic objCADll = assembly.CreateInstance("jalmeDor.Base.RecordMark.Gui.clsDigitalSignManager");
                // 签名VO集合
                List<clsDSDecryption_VO> _lstDecryptionVO = new List<clsDSDecryption_VO>();
                System.DateTime _datetime = clsOpdPublic.m_dtGetCurrentTime(); ;

                string registerId = string.Empty;
                // With no selected patient row, the signed record carries an empty patient id.
                if (m_objSeleRow != null)
                {
                    registerId = m_objSeleRow.m_strPATIENTID_CHR; //门诊号
                }
                // Type 0 signs as the preparer, using TREAT tags and the "_Treat" form id. Every
                // other value takes the sender branch, using SEND tags and the "_Send" form id.
                if (p_intType == 0)
                {
                    clsDSDecryption_VO _decryptionVo = new clsDSDecryption_VO();
                    StringBuilder dsDecryption = new StringBuilder(1024);
                    dsDecryption.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    dsDecryption.Append("<SID>").Append(p_strSid).Append("</SID>");
                    dsDecryption.Append("<PATIENTID>").Append(registerId).Append("</PATIENTID>");
                    dsDecryption.Append("<TREATEMPID>").Append(p_strEmpId).Append("</TREATEMPID>");
                    dsDecryption.Append("<TREATEMPNAME>").Append(p_strEmpName).Append("</TREATEMPNAME>");
                    // DateTime.ToString() uses the current culture's default date-time format, so
                    // the signed text depends on machine settings.
                    dsDecryption.Append("<TREATDATE>").Append(_datetime.ToString()).Append("</TREATDATE>");
                    dsDecryption.Append("</TABLE></HIS>");
                    // struct1 repeats the same tag layout with empty values, so the signing call
                    // receives the template alongside the filled record.
                    StringBuilder struct1 = new StringBuilder(1024);
                    struct1.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    struct1.Append("<SID>").Append("").Append("</SID>");
                    struct1.Append("<PATIENTID>").Append("</PATIENTID>");
                    struct1.Append("<TREATEMPID>").Append("</TREATEMPID>");
                    struct1.Append("<TREATEMPNAME>").Append("</TREATEMPNAME>");
                    struct1.Append("<TREATDATE>").Append("</TREATDATE>");
                    struct1.Append("</TABLE></HIS>");
                    _decryptionVo.m_strDSDECRYPTION_TXT = dsDecryption.ToString();
                    _decryptionVo.m_strSTRUCT_TXT = struct1.ToString();
                    _decryptionVo.m_strFORMID_VCHR = "frmOPMedStoreWin_Treat";
                    _decryptionVo.m_strFORMRECORDID_VCHR = "";
                    _decryptionVo.m_strRegisterId = registerId;
                    _decryptionVo.m_strSIGNIDID_VCHR = p_strEmpId;
                    _decryptionVo.m_strSIGNNAME_VCHR = p_strEmpName;
                    _decryptionVo.m_strDESCRIPTION_VCHR = "配药人电子签名";
                    _lstDecryptionVO.Add(_decryptionVo);
                }
                else
                {
                    clsDSDecryption_VO _decryptionVo = new clsDSDecryption_VO();
                    StringBuilder dsDecryption = new StringBuilder(1024);
                    StringBuilder struct1 = new StringBuilder(1024);
                    dsDecryption.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    dsDecryption.Append("<SID>").Append(p_strSid).Append("</SID>");
                    dsDecryption.Append("<PATIENTID>").Append(registerId).Append("</PATIENTID>");
                    dsDecryption.Append("<SENDEMPID>").Append(p_strEmpId).Append("</SENDEMPID>");
                    dsDecryption.Append("<SENDEMPNAME>").Append(p_strEmpName).Append("</SENDEMPNAME>");
                    dsDecryption.Append("<SENDDATE>").Append(_datetime.ToString()).Append("</SENDDATE>");
                    dsDecryption.Append("</TABLE></HIS>");
                    struct1.Append("<HIS><TABLE NAME='T_OPR_RECIPESEND'>");
                    struct1.Append("<SID>").Append("").Append("</SID>");
                    struct1.Append("<PATIENTID>").Append("</PATIENTID>");
                    struct1.Append("<SENDEMPID>").Append("</SENDEMPID>");
                    struct1.Append("<SENDEMPNAME>").Append("</SENDEMPNAME>");
                    struct1.Append("<SENDDATE>").Append("</SENDDATE>");
                    struct1.Append("</TABLE></HIS>");
                    _decryptionVo.m_strDSDECRYPTION_TXT = dsDecryption.ToString();
                    _decryptionVo.m_strSTRUCT_TXT = struct1.ToString();
                    _decryptionVo.m_strFORMID_VCHR = "frmOPMedStoreWin_Send";
                    _decryptionVo.m_strFORMRECORDID_VCHR = "";
                    _decryptionVo.m_strRegisterId = registerId;
                    _decryptionVo.m_strSIGNIDID_VCHR = p_strEmpId;
                    _decryptionVo.m_strSIGNNAME_VCHR = p_strEmpName;
                    _decryptionVo.m_strDESCRIPTION_VCHR = "发药人电子签名";
                    _lstDecryptionVO.Add(_decryptionVo);
                }

                // m_lngSign fills the encrypted list. Both 1 and 9 count as success.
                long result = objCADll.m_lngSign(_lstDecryptionVO, out p_lstEncryptionVO);
                objCADll = null;
                // Any other return code shows an error and returns false.
                if (result != 9 && result != 1)
                {
                    MessageBox.Show("电子签名失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnResult = false;
                }
                else
                {
                    blnResult = true;
                }
            }
            catch
            {
                // Exceptions return false without a message, unlike the failure-code path above.
                blnResult = false;
            }

            return blnResult;
        }

        internal void m_mthLocateMed()
        {
            try
            {
                // isAutoPrint is true only while this scan is processed. The finally block resets
                // it even after an exception or early return.
                isAutoPrint = true;
                // Only trimmed lengths of exactly 10 or more than 18 are handled. Any other length
                // does nothing.
                if (m_objViewer.m_txtInput.Text.Trim().Length == 10) //输入的如果是处方barcode形式
                {
                    m_mthLocateRecipe(m_objViewer.m_txtInput.Text.Trim());

                }

                else if (m_objViewer.m_txtInput.Text.Trim().Length > 18) //输入的不是处方，而是药品barcode形式
                {
                    // Example: an 18-character recipe id followed by "-3" gives strReipceid as the
                    // first 18 characters, strReipcerow "3" and intRipcerow 3. TryParse leaves 0
                    // for non-numeric text.
                    string strReipceid = m_objViewer.m_txtInput.Text.Trim().Substring(0, 18);
                    string strReipcerow = m_objViewer.m_txtInput.Text.Trim().Substring(18).Replace("-", "");
                    int intRipcerow;
                    int.TryParse(strReipcerow, out intRipcerow);
                    // The whole trimmed input is passed, not the 18-character prefix. Because its
                    // length is over 18, m_mthLocateRecipe skips both the barcode lookup and the
                    // window query.
                    m_mthLocateRecipe(m_objViewer.m_txtInput.Text.Trim());
                    if (strReipcerow.Length > 0)
                    {
                        // A row number of "0" is the summary sheet. It is accepted only after
                        // every tagged row of this recipe has been ticked.
                        if (strReipcerow == "0")
                        {
                            DataRow row = null;
                            foreach (ListViewItem item in this.m_objViewer.m_lsvMedicineDetail.Items)
                            {
                                if (item.Tag == null)
                                {
                                    continue;
                                }
                                row = item.Tag as DataRow;
                                // The first tagged row from a different recipe stops the scan with
                                // a mismatch, so all tagged rows must belong to the scanned
                                // recipe.
                                if (row["outpatrecipeid_chr"].ToString() == strReipceid)
                                {
                                    if (!item.Checked)
                                    {
                                        m_objViewer.m_txtInput.Focus();
                                        m_objViewer.m_txtInput.SelectAll();
                                        frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                                        frmMessageBox.m_txtInfo.Text = "还有处方明细没扫描！\n请最后扫描汇总单!";
                                        frmMessageBox.ShowDialog();
                                        return;
                                    }

                                    continue;
                                }
                                else
                                {
                                    m_objViewer.m_txtInput.Focus();
                                    m_objViewer.m_txtInput.SelectAll();
                                    frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                                    frmMessageBox.m_txtInfo.Text = "处方号不符合!\n请确认再扫描！";
                                    frmMessageBox.ShowDialog();
                                    return;
                                }
                            }
                            // This point is reached only when every tagged row was ticked, or when
                            // there were no tagged rows at all. The summary code is then recorded
                            // once in the scan list before m_mthClick runs.
                            m_objViewer.m_txtInput.Focus();
                            m_objViewer.m_txtInput.SelectAll();
                            if (!this.m_objViewer.m_alScanIDArr.Contains(this.m_objViewer.m_txtInput.Text.Trim()))
                                this.m_objViewer.m_alScanIDArr.Add(this.m_objViewer.m_txtInput.Text.Trim());
                            clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "药品汇总单已扫描");
                            m_mthClick();
                        }
                        else
                        {
                            DataRow row = null;
                            foreach (ListViewItem item in this.m_objViewer.m_lsvMedicineDetail.Items)
                            {
                                if (item.Tag == null)
                                {
                                    continue;
                                }
                                row = item.Tag as DataRow;
                                int rowno;
                                // rowno_vchr2 is one less than the label number: a stored "2"
                                // matches label 3. Non-numeric text parses to 0, which matches
                                // label 1.
                                int.TryParse(row["rowno_vchr2"].ToString(), out rowno);
                                rowno = rowno + 1;
                                if (row["outpatrecipeid_chr"].ToString() == strReipceid)
                                {
                                    if (rowno == intRipcerow)
                                    {
                                        item.Checked = true;
                                        item.EnsureVisible();

                                        m_objViewer.m_txtInput.Focus();
                                        m_objViewer.m_txtInput.SelectAll();
                                        if (!this.m_objViewer.m_alScanIDArr.Contains(this.m_objViewer.m_txtInput.Text.Trim()))
                                            this.m_objViewer.m_alScanIDArr.Add(this.m_objViewer.m_txtInput.Text.Trim());
                                        clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "药品已扫描");
                                        // Stops at the first matching row. If no row carries that
                                        // number, nothing is ticked and no message is shown.
                                        break;
                                    }
                                }
                                else
                                {
                                    m_objViewer.m_txtInput.Focus();
                                    m_objViewer.m_txtInput.SelectAll();
                                    frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                                    frmMessageBox.m_txtInfo.Text = "处方号不符合！\n请确认再扫描！";
                                    frmMessageBox.ShowDialog();
                                    return;
                                }
                            }
                        }

                    }

                }


            }
            catch (Exception err)
            {
                // Any exception is shown in the no-focus message box, including a Tag that is not
                // a DataRow, which leaves row null.
                frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                frmMessageBox.m_txtInfo.Text = err.Message;
                frmMessageBox.ShowDialog();
            }
            finally
            {
                isAutoPrint = false;
            }
        }
        /// <summary>
        /// 如果输入扫描的处方id，处方barcode，或者药品瓶子上的barcode(后面使用现有代码判断瓶子是否正确)
        /// </summary>
        /// <param name="strRecipeID">输入的条形码</param>
        private void m_mthLocateRecipe(string strRecipeID)
        {
            #region 获取处方id

            // A 10-character barcode is replaced in place by the prescription id from the domain.
            // The lookup's return code is ignored.
            if (strRecipeID.Length == 10)
            {
                m_objDomain.m_lngGetPrescriptionIdByBarcode(strRecipeID, out strRecipeID);
            }


            #endregion

            #region 当本窗口已经加载该患者

            clsMedStorePatientListInfo listInfo = null;
            foreach (ListViewItem item in this.m_objViewer.m_lsvPatientDetial.Items)
            {
                // Every patient row's Tag must be a clsMedStorePatientListInfo, or listInfo is
                // null and the next line throws. Only the first recipe of each patient is
                // compared.
                listInfo = item.Tag as clsMedStorePatientListInfo;
                if (listInfo.m_objRecipeList.Count > 0)
                {
                    {
                        if (listInfo.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR == strRecipeID)
                        {
                            item.Selected = true;
                            item.EnsureVisible();

                            m_objViewer.m_txtInput.Focus();
                            m_objViewer.m_txtInput.SelectAll();
                            if (!this.m_objViewer.m_alScanIDArr.Contains(strRecipeID))
                                this.m_objViewer.m_alScanIDArr.Add(strRecipeID);
                            // The Clear runs inside the loop. When the medicine list has any rows,
                            // the scan list ends up empty, including the id just added. When the
                            // list is empty, the id stays.
                            foreach (ListViewItem item2 in this.m_objViewer.m_lsvMedicineDetail.Items)
                            {
                                item2.Checked = false;
                                m_objViewer.m_alScanIDArr.Clear();
                            }

                            return;
                        }
                    }
                }
            }

            #endregion

            #region 远距离发送库存取药窗口信息

            // The window query runs only for an 18-character id that no loaded patient matched.
            // Other lengths fall through with no message.
            if (strRecipeID.Length == 18)
            {
                string strFeeDeptName = string.Empty;
                string strSendInfo = string.Empty;
                // Department type is fixed at 1 here, while the YX variant picks it from the
                // status tone.
                m_objDomain.m_lngGetMedSendWininfo(1, strRecipeID, out strFeeDeptName, out strSendInfo);
                if (strFeeDeptName != "" && strFeeDeptName != null)
                {
                    m_objViewer.m_txtInput.Focus();
                    m_objViewer.m_txtInput.SelectAll();
                    frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                    frmMessageBox.m_txtInfo.Text = "请到   [" + strFeeDeptName + "]  取药";
                    frmMessageBox.ShowDialog();
                }
                else
                {
                    m_objViewer.m_txtInput.Focus();
                    m_objViewer.m_txtInput.SelectAll();
                    frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                    frmMessageBox.m_txtInfo.Text = "找不到该处方…\n请确认后再扫描！！";
                    frmMessageBox.ShowDialog();
                }

            }
            #endregion

        }

        /// <summary>
        /// Same lookup for the YX input box. It accepts only a 10-character barcode and never
        /// updates the scan list or the medicine ticks.
        /// </summary>
        public void m_mthLocateRecipeYX(string strRecipeBarcode)
        {
            string strRecipeID = string.Empty;
            if (strRecipeBarcode.Length == 10) //输入的如果是处方barcode形式
            {
                m_objDomain.m_lngGetPrescriptionIdByBarcode(strRecipeBarcode, out strRecipeID);
            }
            // Covers both input that is not 10 characters and a barcode lookup that returned an
            // empty id.
            if (string.IsNullOrEmpty(strRecipeID))
            {
                m_objViewer.m_txtInputYX.Clear();
                m_objViewer.m_txtInputYX.Focus();
                m_objViewer.m_txtInputYX.SelectAll();
                frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                frmMessageBox.m_txtInfo.Text = "找不到该处方…\n请确认后再扫描！！";
                frmMessageBox.ShowDialog();
                return;
            }


            #region 当本窗口已经加载该患者

            clsMedStorePatientListInfo listInfo = null;
            foreach (ListViewItem item in this.m_objViewer.m_lsvPatientDetial.Items)
            {
                listInfo = item.Tag as clsMedStorePatientListInfo;
                if (listInfo.m_objRecipeList.Count > 0)
                {
                    {
                        // A match only selects and reveals the row. Unlike m_mthLocateRecipe, the
                        // scan list and detail ticks are left alone.
                        if (listInfo.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR == strRecipeID)
                        {
                            item.Selected = true;
                            item.EnsureVisible();

                            m_objViewer.m_txtInputYX.Focus();
                            m_objViewer.m_txtInputYX.SelectAll();

                            return;
                        }
                    }
                }
            }

            #endregion

            #region 如果走到这里, 说明取药本窗口没有没有该病人,远程清屏->取药窗口近程取药


            if (strRecipeID.Length == 18)
            {
                string strFeeDeptName = string.Empty;
                string strSendInfo = string.Empty;
                // Status tone 1 switches the window query to department type 2. Every other tone
                // uses type 1.
                int deptType = 1;
                if (m_objViewer.statusWindows.statusTone == 1)
                {
                    deptType = 2;
                }
                m_objDomain.m_lngGetMedSendWininfo(deptType, strRecipeID, out strFeeDeptName, out strSendInfo);
                if (strFeeDeptName != "" && strFeeDeptName != null)
                {
                    m_objViewer.m_txtInputYX.Clear();
                    m_objViewer.m_txtInputYX.Focus();
                    m_objViewer.m_txtInputYX.SelectAll();
                    frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                    // The second value returned by the query is shown as the pickup date next to
                    // the department name.
                    frmMessageBox.m_txtInfo.Text = "请到   [" + strFeeDeptName + "]  取药 日期为( "+strSendInfo+" )";
                    frmMessageBox.ShowDialog();
                }
                else
                {
                    m_objViewer.m_txtInputYX.Clear();
                    m_objViewer.m_txtInputYX.Focus();
                    m_objViewer.m_txtInputYX.SelectAll();
                    frmMessageBoxNoFocus frmMessageBox = new frmMessageBoxNoFocus();
                    frmMessageBox.m_txtInfo.Text = "找不到该处方…\n请确认后再扫描！！";
                    frmMessageBox.ShowDialog();
                }
                
            }
            #endregion
        }
    }

}
