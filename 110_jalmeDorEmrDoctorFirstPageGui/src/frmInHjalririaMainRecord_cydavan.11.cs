/*
 * Part of the inpatient main-record form: printing, rich-text strike-through and edit-permission
 * settings, cascading province/city/county lists, saving the patient's basic details after a
 * record save, and dictionary look-ups that write chosen codes and names into text boxes or grid
 * rows. Rich text boxes are set up by walking the control tree, and a GotFocus hook keeps
 * m_txtFocusedRichTextBox current, so menu commands act on the last focused box. The three
 * district combo boxes share m_objDomain: each level loads its children by the parent's ID and
 * adds or renames entries through that object. m_mthQueryDictData picks a look-up dialog from the
 * sender control. Printing either goes straight to the printer through a reflected print tool or
 * opens the preview dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// 开始打印
        /// </summary>
        private void m_mthStartPrint()
        {
            // Holds the runtime type of the print tool, so its properties can be set without a
            // compile-time reference to that type.
            Type tyePrintTool = null;

            // Direct printing skips the preview dialog entirely; otherwise the same print document
            // is handed to the preview.
            if (m_blnDirectPrint)
            {
                if (m_objPrintTool == null)
                {
                    // The assembly is loaded from the application's startup folder by file name.
                    // If the DLL is absent, LoadFrom throws and the exception leaves this method.
                    Assembly asmFromDll = Assembly.LoadFrom(Application.StartupPath + "\\Emr.ModuleConfig.Gui.dll");
                    asmFromDll.CreateInstance("jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater");

                    // The method goes on only if m_objPrintTool is non-null after the creator
                    // call; otherwise printing is abandoned without a message.
                    if (m_objPrintTool == null)
                        return;
                }

                tyePrintTool = m_objPrintTool.GetType();

                // Both flags are turned off by reflection before Print, so the tool does a real
                // print and not a preview. If a property name is missing, GetProperty returns null
                // and the SetValue call throws.
                tyePrintTool.GetProperty("m_BlnPreview").SetValue(m_objPrintTool, false, null);
                tyePrintTool.GetProperty("m_BlnIsDummy").SetValue(m_objPrintTool, false, null);
                m_pdcPrintDocument.Print();
            }
            else
            {
                // The preview dialog shares m_pdcPrintDocument, so both paths render through the
                // same PrintPage handling.
                ppdPrintPreview.Document = m_pdcPrintDocument;
                ppdPrintPreview.ShowDialog();
            }
        }

        /// <summary>
        /// Printing is done from the data source, and the result is always 1 whatever that call
        /// did.
        /// </summary>
        protected override long m_lngSubPrint()
        {
            m_mthDemoPrint_FromDataSource();

            return 1;
        }

        #region 富文本框删除线
        /// <summary>
        /// 在当前富文本编辑文本框中设置删除线
        /// </summary>
        protected void m_mthSetRichTextBoxDoubleStrike()
        {
            // Acts on the box that last received focus; when none has had focus yet, the menu
            // command does nothing.
            if (m_txtFocusedRichTextBox != null)
                m_txtFocusedRichTextBox.m_mthSelectionDoubleStrikeThough(true);
        }

        /// <summary>
        /// 为富文本框设置属性
        /// </summary>
        /// <param name="p_objRichTextBox"></param>
        protected void m_mthSetRichTextBoxAttrib(ctlRichTextBox p_objRichTextBox)
        {
            // The GotFocus hook is what keeps m_txtFocusedRichTextBox up to date. Subscribing
            // twice to the same box is harmless, because the handler only assigns the field.
            p_objRichTextBox.GotFocus += new System.EventHandler(this.m_txtRichTextBox_GotFocus);

            // Edits are tagged with the logged-in employee's number and surname; inserted old-part
            // text is drawn black and strike-through red.
            p_objRichTextBox.m_StrUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
            p_objRichTextBox.m_StrUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            p_objRichTextBox.m_ClrOldPartInsertText = Color.Black;
            p_objRichTextBox.m_ClrDST = Color.Red;
        }

        /// <summary>
        /// 遍历所有控件，为富文本框设置属性
        /// </summary>
        /// <param name="p_ctlControl"></param>
        protected void m_mthSetRichTextBoxAttribInControl(System.Windows.Forms.Control p_ctlControl)
        {
            // Matching is by exact type name, so a control whose class has a different name is not
            // treated as a rich text box, even if it derives from ctlRichTextBox.
            if (p_ctlControl.GetType().Name == "ctlRichTextBox")
                m_mthSetRichTextBoxAttrib((ctlRichTextBox)p_ctlControl);
            // Children of a control whose type name is "DataGrid" are not visited, so its editing
            // controls keep their own settings.
            if (p_ctlControl.HasChildren && p_ctlControl.GetType().Name != "DataGrid")
            {
                foreach (System.Windows.Forms.Control objControl in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextBoxAttribInControl(objControl);
                }

            }
        }

        /// <summary>
        /// 设置删除线处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniDoubleStrikeOutDelete_Click(object sender, System.EventArgs e)
        {
            this.m_mthSetRichTextBoxDoubleStrike();
        }

        /// <summary>
        /// 处理富文本框获取焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtRichTextBox_GotFocus(object sender, System.EventArgs e)
        {
            // The cast assumes the handler is attached only to ctlRichTextBox instances, as
            // m_mthSetRichTextBoxAttrib does.
            m_txtFocusedRichTextBox = (ctlRichTextBox)sender;
        }

        /// <summary>
        /// 设置富文本框修改过预置内容后变的颜色
        /// </summary>
        /// <param name="p_ctlControl"></param>
        /// <param name="p_clrColor"></param>
        private void m_mthSetRichTextModifyColor(System.Windows.Forms.Control p_ctlControl, Color p_clrColor)
        {
            // Walks the same tree and applies the same DataGrid exclusion as
            // m_mthSetRichTextBoxAttribInControl, here setting the colour for modified preset
            // text.
            string strControlType = p_ctlControl.GetType().Name;
            if (strControlType == "ctlRichTextBox")
                ((ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
            if (p_ctlControl.HasChildren && strControlType != "DataGrid")
            {
                foreach (System.Windows.Forms.Control objControl in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextModifyColor(objControl, p_clrColor);
                }

            }
        }

        /// <summary>
        /// 设置富文本框是否可以修改斜体部分
        /// </summary>
        /// <param name="p_ctlControl"></param>
        /// <param name="p_blnCanModifyLast"></param>
        private void m_mthSetRichTextCanModifyLast(System.Windows.Forms.Control p_ctlControl, bool p_blnCanModifyLast)
        {
            // Same recursive walk, setting m_BlnCanModifyLast on every ctlRichTextBox outside
            // DataGrids.
            string strControlType = p_ctlControl.GetType().Name;
            if (strControlType == "ctlRichTextBox")
                ((ctlRichTextBox)p_ctlControl).m_BlnCanModifyLast = p_blnCanModifyLast;
            if (p_ctlControl.HasChildren && strControlType != "DataGrid")
            {
                foreach (System.Windows.Forms.Control objControl in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextCanModifyLast(objControl, p_blnCanModifyLast);
                }

            }
        }

        /// <summary>
        /// 设置控件是否可以修改
        /// </summary>
        /// <param name="p_strCreateUserID">病历创建者</param>
        /// <param name="p_blnReset">是否重置</param>
        protected void m_mthSetModifyControl(string p_strCreateUserID, bool p_blnReset)
        {
            // Reset, or the current user being the record's creator, unlocks all boxes with the
            // normal input colour. Example: creator "E01", logged-in number " E01 " after trimming
            // matches, so boxes become editable.
            if (p_blnReset || this.m_blnGetCanModifyLast(p_strCreateUserID))
            {
                this.m_mthSetRichTextModifyColor(this, clsHRPColor.s_ClrInputFore);
                this.m_mthSetRichTextCanModifyLast(this, true);
            }
            else
                if (p_strCreateUserID != null)
                {
                    // This branch runs only when the creator differs from the current user, so the
                    // repeated m_blnGetCanModifyLast call yields false and the boxes are locked
                    // and shown in red. A null creator without reset leaves every box unchanged.
                    this.m_mthSetRichTextModifyColor(this, Color.Red);
                    this.m_mthSetRichTextCanModifyLast(this, m_blnGetCanModifyLast(p_strCreateUserID));
                }
        }

        /// <summary>
        /// 是否可以修改由当前医生创建的病历
        /// </summary>
        /// <param name="p_strCreateUserID"></param>
        /// <returns></returns>
        private bool m_blnGetCanModifyLast(string p_strCreateUserID)
        {
            // Both IDs are trimmed before comparing, so padded fixed-width numbers still match; a
            // null creator ID always gives false.
            if (p_strCreateUserID != null && p_strCreateUserID.Trim() == clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim())
                return true;
            else
                return false;
        }

        #endregion

        #region IDiagnosisForm 成员


        /// <summary>
        /// 当前病历首创日期
        /// </summary>
        protected override string m_StrCurrentOpenDate
        {
            get
            {
                // Reading this property can raise a message box: with no patient session or an
                // unset admission date (DateTime.MinValue), the user is told to choose an
                // admission time and an empty string is returned.
                if (m_ObjCurrentEmrPatientSession == null || m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                    return "";
                }
                // A missing record collection or main record also gives an empty string, but
                // without a message.
                if (m_objCollection == null || m_objCollection.m_objMain == null)
                    return "";
                return m_objCollection.m_objMain.m_strOpenDate;
            }
        }


        /// <summary>
        /// 设置被JUMP控件
        /// </summary>
        /// <param name="p_objJump"></param>
        protected override void m_mthInitJump(clsJumpControl p_objJump)
        {
            // Builds a jump control over this form that moves on the Enter key.
            p_objJump = new clsJumpControl(this, System.Windows.Forms.Keys.Enter);
        }

        #endregion

        #region 省市区下拉选项动态增删改
        /// <summary>
        /// Adds the typed text as a new province under parent ID "0". The level argument is "1"
        /// here, "2" for cities and "3" for counties, matching the levels used in the
        /// m_lngGetIDByName look-ups.
        /// </summary>
        private void m_cboProvince_evtAddItem(object sender, System.EventArgs e)
        {
            if (m_cboProvince.Text.Trim() == "")
                return;
            string strProvince = m_cboProvince.Text;
            if (strProvince.Trim() != "")
            {
                m_objDomain.m_lngAddDistrict(strProvince, "0", "1");
            }
            // Reloading the list clears the box's text and selection, so the typed entry does not
            // stay selected after adding.
            m_mthGetDistrict("0", ref m_cboProvince);
        }

        private void m_cboProvince_evtDelItem(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Renames the selected entry to the current text, keeping its ID. The list is not
        /// reloaded, so the old name stays shown until the next drop-down.
        /// </summary>
        private void m_cboProvince_evtModifyItem(object sender, System.EventArgs e)
        {
            if ((m_cboProvince.Text.Trim() == "") || (m_cboProvince.SelectedItem == null))
                return;
            string strProvince = m_cboProvince.Text;
            // The selected item is expected to be a clsDistrict, since m_mthGetDistrict fills the
            // box only with those.
            string strProID = ((clsDistrict)m_cboProvince.SelectedItem).m_strDisID; ;
            if (strProvince.Trim() != "")
            {
                m_objDomain.m_lngModifyDistrict(strProvince, strProID);
            }
        }

        /// <summary>
        /// A city needs a selected province, because the province's ID becomes the new city's
        /// parent.
        /// </summary>
        private void m_cboCity_evtAddItem(object sender, System.EventArgs e)
        {
            if ((m_cboProvince.Text.Trim() == "") || (m_cboProvince.SelectedItem == null))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个省份！");
                return;
            }
            string strCity = m_cboCity.Text;
            string strProID = ((clsDistrict)m_cboProvince.SelectedItem).m_strDisID;
            if (strCity.Trim() != "")
            {
                m_objDomain.m_lngAddDistrict(strCity, strProID, "2");
            }
            // The city list is reloaded from the province even when the typed name was blank and
            // nothing was added.
            m_mthGetDistrict(((clsDistrict)m_cboProvince.SelectedItem).m_strDisID, ref m_cboCity);
        }

        private void m_cboCity_evtDelItem(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Needs both a selected province and a selected city. A city with no selection returns
        /// quietly, with no message.
        /// </summary>
        private void m_cboCity_evtModifyItem(object sender, System.EventArgs e)
        {
            if ((m_cboProvince.Text.Trim() == "") || (m_cboProvince.SelectedItem == null))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个省份！");
                return;
            }
            if (m_cboCity.SelectedItem == null)
                return;
            string strCity = m_cboCity.Text;
            string strCityID = ((clsDistrict)m_cboCity.SelectedItem).m_strDisID;
            if (strCity.Trim() != "")
            {
                m_objDomain.m_lngModifyDistrict(strCity, strCityID);
            }
        }

        /// <summary>
        /// A county needs a selected city, whose ID becomes the county's parent.
        /// </summary>
        private void m_cboCounty_evtAddItem(object sender, System.EventArgs e)
        {
            if ((m_cboCity.Text.Trim() == "") || (m_cboCity.SelectedItem == null))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个市！");
                return;
            }
            string strCounty = m_cboCounty.Text;
            string strCityID = ((clsDistrict)m_cboCity.SelectedItem).m_strDisID;
            if (strCounty.Trim() != "")
            {
                m_objDomain.m_lngAddDistrict(strCounty, strCityID, "3");
            }
            m_mthGetDistrict(((clsDistrict)m_cboCity.SelectedItem).m_strDisID, ref m_cboCounty);
        }

        private void m_cboCounty_evtDelItem(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Renames the selected county, keeping its ID, after the same checks as the city rename.
        /// </summary>
        private void m_cboCounty_evtModifyItem(object sender, System.EventArgs e)
        {
            if ((m_cboCity.Text.Trim() == "") || (m_cboCity.SelectedItem == null))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个市！");
                return;
            }
            if (m_cboCounty.SelectedItem == null)
                return;
            string strCounty = m_cboCounty.Text;
            string strCountyID = ((clsDistrict)m_cboCounty.SelectedItem).m_strDisID;
            if (strCounty.Trim() != "")
            {
                m_objDomain.m_lngModifyDistrict(strCounty, strCountyID);
            }
        }

        /// <summary>
        /// Loads all districts whose parent is strParentID into the given box. The box is always
        /// cleared first, so a failed query (result not above 0) or an empty table leaves it empty
        /// with no selection.
        /// </summary>
        private void m_mthGetDistrict(string strParentID, ref ctlComboBox m_ctlComBox)
        {
            DataTable dtbPro = new DataTable();
            long lngRes = m_objDomain.m_lngGetDistrict(strParentID, ref dtbPro);
            m_ctlComBox.ClearItem();
            m_ctlComBox.Text = "";
            m_ctlComBox.SelectedIndex = -1;
            if (lngRes > 0 && dtbPro.Rows.Count > 0)
            {
                for (int i = 0; i < dtbPro.Rows.Count; i++)
                {
                    clsDistrict objDistrict = new clsDistrict();
                    // Each row gives an ID from ID_INT and a display name from NAME_CHR; both are
                    // stored as strings.
                    objDistrict.m_strDisID = dtbPro.Rows[i]["ID_INT"].ToString();
                    objDistrict.m_strDistrict = dtbPro.Rows[i]["NAME_CHR"].ToString();
                    m_ctlComBox.AddItem(objDistrict);
                }

            }
        }

        /// <summary>
        /// Changing province reloads cities for its ID and selects the first one, so the city box
        /// has a current item for its own handlers.
        /// </summary>
        private void m_cboProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboProvince.SelectedItem == null)
                return;
            m_mthGetDistrict(((clsDistrict)m_cboProvince.SelectedItem).m_strDisID, ref m_cboCity);
            // With no cities returned, the city box stays empty and unselected.
            if (m_cboCity.GetItemsCount() > 0)
            {
                m_cboCity.SelectedIndex = 0;
            }
        }

        private void m_cboCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboCity.SelectedItem == null)
                return;
            // Same cascade one level down: counties are loaded for the selected city, and the
            // first county is selected when any exist.
            this.m_mthGetDistrict(((clsDistrict)m_cboCity.SelectedItem).m_strDisID, ref m_cboCounty);
            if (m_cboCounty.GetItemsCount() > 0)
            {
                m_cboCounty.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each drop-down reloads every province, and m_mthGetDistrict clears the current text and
        /// selection as it does so.
        /// </summary>
        private void m_cboProvince_DropDown(object sender, EventArgs e)
        {
            m_mthGetDistrict("0", ref m_cboProvince);
        }

        private void m_cboCity_evtTextChanged(object sender, EventArgs e)
        {
            // Emptying the city text also empties the county list and text, so no county is left
            // without a city.
            if (m_cboCity.Text.Trim() == "")
            {
                m_cboCounty.ClearItem();
                m_cboCounty.Text = "";
            }
        }

        private void m_cboCity_DropDown(object sender, EventArgs e)
        {
            string strProID = "";
            // A selected province is required, but the parent ID is looked up by the province's
            // text (level "1", parent "0"), not taken from the selected item.
            if (m_cboProvince.SelectedItem == null)
                return;
            // Only a result above 0 counts as found; otherwise the city list is left as it was.
            long lngRes = m_objDomain.m_lngGetIDByName(m_cboProvince.Text, "1", "0", out strProID);
            if (lngRes > 0)
            {
                m_mthGetDistrict(strProID, ref m_cboCity);
            }
        }

        private void m_cboCounty_DropDown(object sender, EventArgs e)
        {
            string strCityID = "";
            // The city's ID is looked up by its text at level "2" under the selected province's
            // ID, so a city name shared by two provinces resolves to the one under the current
            // province.
            if (m_cboCity.SelectedItem == null || m_cboProvince.SelectedItem == null)
                return;
            long lngRes = m_objDomain.m_lngGetIDByName(m_cboCity.Text, "2", ((clsDistrict)m_cboProvince.SelectedItem).m_strDisID, out strCityID);
            if (lngRes > 0)
            {
                m_mthGetDistrict(strCityID, ref m_cboCounty);
            }
        }

        private void m_cboProvince_evtTextChanged(object sender, EventArgs e)
        {
            // Emptying the province text empties the city list and text.
            if (m_cboProvince.Text.Trim() == "")
            {
                m_cboCity.ClearItem();
                m_cboCity.Text = "";
            }
        }

        #endregion

        /// <summary>
        /// Overridden with an empty body, so no combo-box item events are attached here and the
        /// base implementation is not called.
        /// </summary>
        protected override void m_mthAssociateComboBoxItemEvent(System.Windows.Forms.Control p_ctlParent)
        {
        }

        /// <summary>
        /// Runs after the main record has saved; patient details are stored by a separate domain
        /// call.
        /// </summary>
        protected override void m_mthAfterSuccessfulSave()
        {
            //保存病人基本信息
            m_mthSavePatientInfo();
        }

        /// <summary>
        /// 保存病人基本信息
        /// </summary>
        private void m_mthSavePatientInfo()
        {
            // Without a current patient there is nothing to update, and the method returns
            // silently.
            if (m_ObjCurrentEmrPatient == null)
                return;
            //更新病人基本信息
            clsEmrPatient_VO objPatient = new clsEmrPatient_VO();
            objPatient.m_strMARRIED_CHR = m_txtMarried.Text.Trim();
            // Only the date part is kept, so the time is always midnight, e.g. a picker value of 3
            // May 1980 14:20 is sent as "1980-05-03 00:00:00".
            objPatient.m_strBIRTH_DAT = m_dtpBirthDate.Value.Date.ToString("yyyy-MM-dd HH:mm:ss");
            objPatient.m_strNATIONALITY_VCHR = m_txtNationality.Text.Trim();
            objPatient.m_strNATIVEPLACE_VCHR = m_txtCountry.Text.Trim();
            objPatient.m_strOCCUPATION_VCHR = m_txtOccupation.Text.Trim();
            objPatient.m_strRACE_VCHR = m_txtNation.Text.Trim();
            objPatient.m_strOFFICEPHONE_VCHR = m_txtOfficePhone.Text.Trim();
            objPatient.m_strIDCARD_CHR = m_txtIDCard.Text.Trim();
            objPatient.m_strEMPLOYER_VCHR = m_txtCompanyName.Text.Trim();
            objPatient.m_strOFFICEADDRESS_VCHR = m_txtOfficeAddress.Text.Trim();
            objPatient.m_strOFFICEPC_VCHR = m_txtOfficePC.Text.Trim();
            objPatient.m_strRESIDENCEPLACE_VCHR = m_txtHomeAddress.Text.Trim();
            objPatient.m_strHOMEPC_CHR = m_txtHomePC.Text.Trim();
            objPatient.m_strCONTACTPERSONLASTNAME_VCHR = m_txtContactMan.Text.Trim();
            objPatient.m_strPATIENTRELATION_VCHR = m_txtRelation.Text.Trim();
            objPatient.m_strCONTACTPERSONADDRESS_VCHR = m_txtContactManAddress.Text.Trim();
            objPatient.m_strCONTACTPERSONPC_CHR = m_txtLinkManzipcode.Text.Trim();
            objPatient.m_strCONTACTPERSONPHONE_VCHR = m_txtContactManPhone.Text.Trim();
            //增加籍贯的更新
            objPatient.m_strBIRTHPLACE_VCHR = m_cboProvince.Text + m_cboCity.Text + m_cboCounty.Text;

            //新增病人信息
            objPatient.m_strPatientSource = m_cboPatientSource.Text;
            objPatient.m_strHealthNum = txtHealthID.Text.Trim();
            objPatient.m_strNowAddress = m_txtNowAddress.Text.Trim();
            objPatient.m_strTelNow = m_txtTelNow.Text.Trim();
            objPatient.m_strNowPC = m_txtNowPC.Text.Trim();
            
            try
            {
                // A result below 1 counts as failure. Both a failed result and an exception are
                // shown to the user only and go no further, so the caller always sees success.
                if (m_objDomain.m_lngSavePatientInfo(m_ObjCurrentEmrPatient.m_strPATIENTID_CHR,m_ObjCurrentEmrPatientSession.m_strRegisterId, objPatient) < 1)
                    clsEmrPublicMethod.ShowInformationMessageBox("保存病人基本信息失败！");
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("保存病人基本信息失败！" + ex.Message);
            }
        }

        #region 查询框信息提示

        /// <summary>
        /// 当光标进入此处提示查询框输入说明
        /// </summary>
        /// <param name="sender">ICD_10码编辑框</param>
        /// <param name="e"></param>
        private void QueryControls_Enter(object sender, System.EventArgs e)
        {
            // Entering a query control shows the input-hint label and starts the tips timer;
            // leaving hides and stops both.
            m_lblQueryTips.Visible = true;
            m_timShowTips.Enabled = true;
        }

        /// <summary>
        /// 当光标离开此处时使查询框无效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryControls_Leave(object sender, System.EventArgs e)
        {
            m_lblQueryTips.Visible = false;
            m_timShowTips.Enabled = false;
        }
        #endregion

        #region 字典部分

        /// <summary>
        /// Chooses a look-up dialog by which control raised the query, then returns. Both lists are
        /// rebuilt empty on every call, before the null check, so any context they hold comes from
        /// the latest query only.
        /// </summary>
        private void m_mthQueryDictData(Object sender)
        {
            arrlText = new ArrayList();
            arrlDg = new ArrayList();
            if (sender == null)
            {
                return;
            }
            // Name and code boxes come in pairs, and either member of a pair opens the same
            // look-up, which fills both.
            if (sender == this.txtMainDiagnosis || sender == this.txtICD_10OfMain)
            {
                m_mthAddICDToTextBox(txtMainDiagnosis, txtICD_10OfMain);
                return;
            }
            if (sender == this.m_txtICDofSubsidiaryDiagnosis || sender == this.m_txtSubsidiaryDiagnosis)
            {
                m_mthAddICDToTextBox(this.m_txtSubsidiaryDiagnosis, this.m_txtICDofSubsidiaryDiagnosis);
                return;
            }
            // The grid's column text boxes are compared by their TextBox instance, so this catches
            // editing in the other-diagnosis columns of dgDiagnosis3.
            if (sender == this.m_dgtbOtherDia.TextBox || sender == this.m_dgtbOtherDiaICD.TextBox)
            {
                m_mthAddICDToDataGrid(this.dgDiagnosis3);
                return;
            }

            // The second other-diagnosis grid uses the ICD_CHN dictionary, not the ICD-10 one.
            if (sender == this.m_dgtbOtherDiaz.TextBox || sender == this.m_dgtbOtherDiaICDz.TextBox)
            {
                m_mthAddICD_CHNToDataGrid(this.dgDiagnosis3zhongyi);
                return;
            }

            else if (sender == this.txtDiagnosis || sender == this.txtDiagnosisICD10)
            {
                m_mthAddICDToTextBox(txtDiagnosis, txtDiagnosisICD10);
                return;
            }
            else if (sender == this.m_dtcOperationID.TextBox || sender == this.m_dtcOperationName.TextBox)
            {
                m_mthAddOperationToDataGrid(dtgOperation);
                return;
            }
            else if (sender == this.m_dtcOperator.TextBox || sender == this.m_dtcAssistant1.TextBox || sender == this.m_dtcAssistant2.TextBox || sender == this.m_dtcAnaesthetist.TextBox)
            {
                // Before the employee picker opens, the operation grid's name and current row
                // index are recorded in arrlDg; they are the only context kept for this pick.
                arrlDg.Add("dtgOperation");
                arrlDg.Add(this.dtgOperation.CurrentRowIndex);

                // The cast assumes each of these grid column controls supplies a TextBox, which
                // the comparisons above use.
                m_mthShowEmp((TextBox)sender);
                return;
            }
            else if (sender == this.m_dtcAnaesthesiaMode.TextBox)
            {
                m_mthAddAnaToDataGrid(dtgOperation);
                return;
            }


            else if (sender == this.m_txtICDofScacheSource || sender == this.txtScacheSource)
            {
                m_mthAddICDToTextBox(txtScacheSource, this.m_txtICDofScacheSource);
                return;
            }
            else if (sender == this.m_txtICDofPathologicalDiagn || sender == this.txtPathologyDiagnosis)
            {
                m_mthAddICDToTextBox(txtPathologyDiagnosis, this.m_txtICDofPathologicalDiagn);
                return;
            }
            else if (sender == this.txtCpICD10 || sender == this.txtCpName)
            {
                m_mthAddICDToTextBox(txtCpName, this.txtCpICD10);
                return;
            }
            else if (sender == this.txtZDNR)
            {
                // txtZDNR writes into the same grid as the other-diagnosis columns, through the
                // overload that takes no search text.
                m_mthAddICDToDataGrid(dgDiagnosis3);
                return;
            }

            #region 中医诊断
            else if (sender == txtDiagnosisZhongYi || sender == txtDiagnosisICD10ZY)
            {
                // The three pairs below all use the ICD_CHN dictionary and fill the name and code
                // boxes of their pair.
                m_mthAddICD_CHNToTextBox(txtDiagnosisZhongYi, txtDiagnosisICD10ZY);
                return;
            }
            else if (sender == txtMainDiagnosiszhongyi || sender == txtICD_10OfMainzhongyi)
            {
                m_mthAddICD_CHNToTextBox(this.txtMainDiagnosiszhongyi, this.txtICD_10OfMainzhongyi);
                return;
            }
            else if (sender == txtzhuzheng || sender == txtzhuzhengICD)
            {
                m_mthAddICD_CHNToTextBox(this.txtzhuzheng, this.txtzhuzhengICD);
                return;
            }
            #endregion

        }

        /// <summary>
        /// 添加麻醉信息到控件中去
        /// </summary>
        /// <param name="p_dgAna"></param>
        private void m_mthAddAnaToDataGrid(System.Windows.Forms.DataGrid p_dgAna)
        {
            // Returns without showing a dialog when the grid is null or not bound directly to a
            // DataTable.
            if (p_dgAna == null)
                return;

            System.Data.DataTable objTable = p_dgAna.DataSource as System.Data.DataTable;
            if (objTable == null)
                return;
            jalmeDor.Pub.DictionaryTool.Gui.clsShowAnaesthesiaQueryForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowAnaesthesiaQueryForm();
            string strID = string.Empty;
            string strValue = string.Empty;
            // A cancelled dialog changes nothing. On a pick, the code goes to column 8 and the
            // name to column 10.
            if (objShow.ShowAndReturnCodeAndName(out strID, out strValue))
            {
                // A current row index equal to or past the row count means the grid's new-row
                // position, so a new row is appended; e.g. with 3 rows and index 3 a fourth row is
                // added.
                if (p_dgAna.CurrentRowIndex < objTable.Rows.Count)
                {
                    objTable.Rows[p_dgAna.CurrentRowIndex][8] = strID;
                    objTable.Rows[p_dgAna.CurrentRowIndex][10] = strValue;
                }
                else
                {
                    System.Data.DataRow row = objTable.NewRow();
                    row[8] = strID;
                    row[10] = strValue;
                    objTable.Rows.Add(row);
                }
            }
            objShow = null;
        }

        /// <summary>
        /// 添加手术字典到数据表格中去
        /// </summary>
        /// <param name="p_dgICD"></param>
        private void m_mthAddOperationToDataGrid(System.Windows.Forms.DataGrid p_dgICD)
        {
            if (p_dgICD == null)
                return;

            System.Data.DataTable objTable = p_dgICD.DataSource as System.Data.DataTable;
            if (objTable == null)
                return;
            jalmeDor.Pub.DictionaryTool.Gui.clsShowOperationQureyForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowOperationQureyForm();
            string strID = string.Empty;
            string strValue = string.Empty;
            // This dialog returns its values through ref parameters, unlike the other look-ups,
            // which use out.
            if (objShow.ShowAndReturnCodeAndName(ref strID, ref strValue))
            {
                if (p_dgICD.CurrentRowIndex < objTable.Rows.Count)
                {
                    // Operation code goes to column 3 and its name to column 0 of the operation
                    // table.
                    objTable.Rows[p_dgICD.CurrentRowIndex][3] = strID;
                    objTable.Rows[p_dgICD.CurrentRowIndex][0] = strValue;
                }
                else
                {
                    System.Data.DataRow row = objTable.NewRow();
                    row[3] = strID;
                    row[0] = strValue;
                    objTable.Rows.Add(row);
                }
            }
            objShow = null;
        }

        /// <summary>
        /// 添加ICD字典到数据表格中去
        /// </summary>
        /// <param name="p_dgICD"></param>
        private void m_mthAddICDToDataGrid(System.Windows.Forms.DataGrid p_dgICD)
        {
            if (p_dgICD == null)
                return;

            System.Data.DataTable objTable = p_dgICD.DataSource as System.Data.DataTable;
            if (objTable == null)
                return;
            jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm();
            string strID = string.Empty;
            string strValue = string.Empty;
            if (objShow.ShowAndReturnCodeAndName(out strID, out strValue))
            {
                if (p_dgICD.CurrentRowIndex < objTable.Rows.Count)
                {
                    // ICD code goes to column 0 and the diagnosis name to column 1; the same
                    // new-row rule as the other grid look-ups applies.
                    objTable.Rows[p_dgICD.CurrentRowIndex][0] = strID;
                    objTable.Rows[p_dgICD.CurrentRowIndex][1] = strValue;
                }
                else
                {
                    System.Data.DataRow row = objTable.NewRow();
                    row[0] = strID;
                    row[1] = strValue;
                    objTable.Rows.Add(row);
                }
            }
            objShow = null;
        }

        /// <summary>
        /// Same as the overload above, but the dialog opens with p_strName as its starting search
        /// text.
        /// </summary>
        private void m_mthAddICDToDataGrid(System.Windows.Forms.DataGrid p_dgICD, string p_strName)
        {
            if (p_dgICD == null)
                return;
            string strICDName = p_strName;
            System.Data.DataTable objTable = p_dgICD.DataSource as System.Data.DataTable;
            if (objTable == null)

                return;
            jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm(strICDName);

            string strID = string.Empty;
            string strValue = string.Empty;
            if (objShow.ShowAndReturnCodeAndName(out strID, out strValue))
            {
                if (p_dgICD.CurrentRowIndex < objTable.Rows.Count)
                {
                    objTable.Rows[p_dgICD.CurrentRowIndex][0] = strID;
                    objTable.Rows[p_dgICD.CurrentRowIndex][1] = strValue;
                }
                else
                {
                    System.Data.DataRow row = objTable.NewRow();
                    row[0] = strID;
                    row[1] = strValue;
                    objTable.Rows.Add(row);
                }
            }
            objShow = null;
        }

        /// <summary>
        /// 添加ICD_CHN字典到数据表格中去
        /// </summary>
        /// <param name="p_dgICD"></param>
        private void m_mthAddICD_CHNToDataGrid(System.Windows.Forms.DataGrid p_dgICD)
        {
            if (p_dgICD == null)
                return;

            System.Data.DataTable objTable = p_dgICD.DataSource as System.Data.DataTable;
            if (objTable == null)
                return;
            // Same column layout and new-row rule as the ICD-10 grid look-up, using the ICD_CHN
            // dictionary.
            jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10_CHNQueryForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10_CHNQueryForm();
            string strID = string.Empty;
            string strValue = string.Empty;
            if (objShow.ShowAndReturnCodeAndName(out strID, out strValue))
            {
                if (p_dgICD.CurrentRowIndex < objTable.Rows.Count)
                {
                    objTable.Rows[p_dgICD.CurrentRowIndex][0] = strID;
                    objTable.Rows[p_dgICD.CurrentRowIndex][1] = strValue;
                }
                else
                {
                    System.Data.DataRow row = objTable.NewRow();
                    row[0] = strID;
                    row[1] = strValue;
                    objTable.Rows.Add(row);
                }
            }
            objShow = null;
        }

        /// <summary>
        /// 添加ICD_CHN到当前病历
        /// </summary>
        /// <param name="p_txtName"></param>
        /// <param name="p_txtCode"></param>
        private void m_mthAddICD_CHNToTextBox(System.Windows.Forms.TextBoxBase p_txtName, System.Windows.Forms.TextBoxBase p_txtCode)
        {
            // p_txtCode may be null, in which case only the name box is filled; p_txtName must not
            // be null.
            jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10_CHNQueryForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10_CHNQueryForm();
            string strID = string.Empty;
            string strValue = string.Empty;
            if (objShow.ShowAndReturnCodeAndName(out strID, out strValue))
            {
                p_txtName.Text = strValue;
                if (p_txtCode != null)
                {
                    p_txtCode.Text = strID;
                }
            }
            objShow = null;
        }

        /// <summary>
        /// 添加ICD到当前病历
        /// </summary>
        /// <param name="p_txtName"></param>
        /// <param name="p_txtCode"></param>
        private void m_mthAddICDToTextBox(System.Windows.Forms.TextBoxBase p_txtName, System.Windows.Forms.TextBoxBase p_txtCode)
        {
            // The dialog is pre-searched by the name box text, or by the code box text when the
            // name box is empty. Both boxes must be non-null here.
            string strICDName = p_txtName.Text == "" ? p_txtCode.Text : p_txtName.Text;
            jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm objShow = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm(strICDName);

            string strID = string.Empty;
            string strValue = string.Empty;
            if (objShow.ShowAndReturnCodeAndName(out strID, out strValue))
            {
                // A cancelled dialog leaves both boxes unchanged.
                p_txtName.Text = strValue;
                p_txtCode.Text = strID;
            }
            objShow = null;

        }

        /// <summary>
        /// 操作日期发生改变时，增加手术情况数据集的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OperationDate_TextChanged(object sender, System.EventArgs e)
        {
            // Any failure (text not a valid date, no current cell) is swallowed, so partial input
            // while typing is ignored until it parses as a date.
            try
            {
                TextBoxBase objDate = (TextBoxBase)sender;
                string strDate = objDate.Text;
                DateTime dtmOperationDate = System.DateTime.Parse(strDate);
                int curRow = this.dtgOperation.CurrentCell.RowNumber;
                int curCol = this.dtgOperation.CurrentCell.ColumnNumber;

                // A row is added only when the cursor is on the grid's new-row position. Once
                // appended, the row count grows past curRow, so further edits of the same date do
                // not add more rows.
                if (curRow >= m_dtbOperationDetail.Rows.Count)
                {
                    // The new row has 14 columns, all null except column 1, which holds the date
                    // text exactly as typed.
                    object[] recordValues = new object[14];
                    recordValues[1] = strDate;
                    m_dtbOperationDetail.Rows.Add(recordValues);
                }
            }
            catch
            {
                return;
            }
        }
        #endregion

        /// <summary>
        /// 显示人员选择窗体
        /// </summary>
        private void m_mthShowEmp(TextBox p_txtTarget)
        {
            // The picker is bound to the target text box and to the current employee's ID, with no
            // department filter and a single selection.
            frmCommonUsePanel objfrmCommon = new frmCommonUsePanel();
            objfrmCommon.m_mthSetParentForm(p_txtTarget, false);
            objfrmCommon.m_mthSetCommonUserType(-5);
            objfrmCommon.m_StrDeptID = string.Empty;
            objfrmCommon.m_StrEmployeeID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objfrmCommon.m_BlnIsMultiSignAndNoTag = false;

            // The close handler is attached before the modal ShowDialog, so it runs when the
            // picker closes; TopMost keeps the picker above other windows.
            objfrmCommon.FormClosed += new FormClosedEventHandler(frmcommonusepanel_FormClosed);
            objfrmCommon.TopMost = true;
            objfrmCommon.ShowDialog(this);
        }
    }
}
