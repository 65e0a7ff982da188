/*
 * Fills and prints child health reports and handles several form events. For a kindergarten check,
 * m_mthPrintKindGartenCheck has m_mthProcessKindGartenCheck load a DataWindow template into
 * m_dwcView and write each field of one check record into its text objects, then prints only if a
 * library and template were assigned. Weak-child printing keeps a print tool in objPrintTool,
 * guarded by m_blnHasInitPrintTool, and hands each page to it through the PrintPage override. A
 * DataWindow path for the same report groups the records that match the selected grid row. The
 * combo-box handlers load, add, delete and rename list entries through clsDcl_ComboBoxDomain,
 * keyed by "9999", this control's Name and the combo's Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.Ehr.Base.Gui;


namespace jalmeDor.CommunityModule
{
	public partial class ctlChildHealthChecked : ctlCSBaseControl, IWorkItem
	{
        #region 打印功能
        /// <summary>
        /// The emptiness check stops printing when the processing step returned before assigning
        /// LibraryList or DataWindowObject, for example when no inhabitant is loaded.
        /// </summary>
        private void m_mthPrintKindGartenCheck()
        {
            m_mthProcessKindGartenCheck(ref m_dwcView);
            if (string.IsNullOrEmpty(m_dwcView.LibraryList) || string.IsNullOrEmpty(m_dwcView.DataWindowObject))
            {
                return;
            }
            clsCommon.PrintDialog(m_dwcView);
        }
        /// <summary>
        /// Runs only when the grid has a data source. The tool is built once and reused, and is
        /// replaced only when it was never initialized or holds another tool type. The current
        /// inhabitant and the controller's record list are pushed in before content is built. Pages
        /// are then drawn through m_pdtPintDocument_PrintPage.
        /// </summary>
        private void m_mthPrintWeakChildManage()
        {
            if (m_dgvVal.DataSource != null)
            {
                if (!m_blnHasInitPrintTool || !(objPrintTool is clsWeakChildManagePrintTool))
                {
                    objPrintTool = new clsWeakChildManagePrintTool();
                    objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                ((clsWeakChildManagePrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, m_objController.m_lstValetuChild);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();
            }
        }

        /// <summary>
        /// Needs a loaded inhabitant. It picks the template library from the configured hjalriria
        /// and resets the view to one blank row. It then prints either the stored check record or
        /// the record just built from the form after an optional save.
        /// </summary>
        private void m_mthProcessKindGartenCheck(ref Sybase.DataWindow.DataWindowControl p_dwcView)
        {
            if (m_objController.m_objInhabitantBase == null)
            {
                return;
            }
            // The template library location depends on the configured hjalriria.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galvadex)
                p_dwcView.LibraryList = Application.StartupPath + "\\Print_Docs\\Common\\pb_cs.pbl";
            else
                p_dwcView.LibraryList = Application.StartupPath + "\\pb_cs.pbl";
            // Reset clears old rows and InsertRow(0) adds one empty row, so the report has a row
            // to render the text objects against.
            p_dwcView.DataWindowObject = "p_cs_kindergartencheck";
            p_dwcView.Reset();
            p_dwcView.InsertRow(0);

            // Builds a record from the current form values, then stamps it with the inhabitant ID
            // and status 1.
            clsChildKinderCheck_VO objInhabitant = new clsChildKinderCheck_VO();
            m_mthGetKinderChecked(ref objInhabitant);
            objInhabitant.m_strINHABITANTCODE_CHR = m_objController.m_objInhabitantBase.m_strInhabitantID;
            objInhabitant.m_intSTATUS_INT = 1;

            clsChildKinderCheck_VO objhealthkindergarten = null;
            clsChildKinderCheck_VO objValue = m_objController.m_objKinderChecked;
            // With no stored record the user must choose. Yes calls the save handler and prints
            // the form-built record. No returns with the library and template already assigned.
            if (objValue == null)
            {
                DialogResult enmResult = MessageBox.Show("当前信息尚未保存,是否先保存后打印?", "儿童健康检查", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (enmResult == DialogResult.Yes)
                {
                    m_cmdSave_Click(null,null);
                    objhealthkindergarten = objInhabitant;
                }
                else
                {
                    return;
                }
            }
            else
            {
                objInhabitant.m_lngSeqId = objValue.m_lngSeqId;
                // With a stored record, the stored values are printed and the form-built record is
                // not.
                objhealthkindergarten = objValue;
            }
            if (objhealthkindergarten == null)
            {
                return;
            }
            // Each value is written by a Modify expression that sets the text of a named template
            // object inside single quotes. Numbers go through ToString and strings are inserted as
            // they are.
            p_dwcView.Modify("t_avoirdupois_int.text = '" + objhealthkindergarten.m_dblAVOIRDUPOIS_INT.ToString() + "'");
            p_dwcView.Modify("t_avoirdupoisgraded.text = '" + objhealthkindergarten.m_strAVOIRDUPOISGRADED + "'");
            p_dwcView.Modify("t_stature_int.text = '" + objhealthkindergarten.m_intSTATURE_INT.ToString() + "'");
            p_dwcView.Modify("t_staturegraded.text = '" + objhealthkindergarten.m_strSTATUREGRADED + "'");
            p_dwcView.Modify("t_skin_vchr.text = '" + objhealthkindergarten.m_strSKIN_VCHR + "'");
            p_dwcView.Modify("t_lefteye_int.text = '" + objhealthkindergarten.m_fltLEFTEYE_INT.ToString() + "'");
            p_dwcView.Modify("t_righteye_int.text = '" + objhealthkindergarten.m_fltRIGHTEYE_INT.ToString() + "'");
            p_dwcView.Modify("t_leftear_vchr.text = '" + objhealthkindergarten.m_strLEFTEAR_VCHR + "'");
            p_dwcView.Modify("t_rightear_vchr.text = '" + objhealthkindergarten.m_strRIGHTEAR_VCHR + "'");
            p_dwcView.Modify("t_tonsil_vchr.text = '" + objhealthkindergarten.m_strTONSIL_VCHR + "'");
            p_dwcView.Modify("t_toothcount_int.text = '" + objhealthkindergarten.m_intTOOTHCOUNT_INT.ToString() + "'");
            p_dwcView.Modify("t_cariestopleft_int.text = '" + objhealthkindergarten.m_intCARIESTOPLEFT_INT.ToString() + "'");
            p_dwcView.Modify("t_cariestopright_int.text = '" + objhealthkindergarten.m_intCARIESTOPRIGHT_INT.ToString() + "'");
            p_dwcView.Modify("t_cariesbottomleft_int.text = '" + objhealthkindergarten.m_intCARIESBOTTOMLEFT_INT.ToString() + "'");
            p_dwcView.Modify("t_cariesbottomright_int.text = '" + objhealthkindergarten.m_intCARIESBOTTOMRIGHT_INT.ToString() + "'");
            p_dwcView.Modify("t_heart_vchr.text = '" + objhealthkindergarten.m_strHEART_VCHR + "'");
            p_dwcView.Modify("t_lung_vchr.text = '" + objhealthkindergarten.m_strLUNG_VCHR + "'");
            p_dwcView.Modify("t_liver_vchr.text = '" + objhealthkindergarten.m_strLIVER_VCHR + "'");
            p_dwcView.Modify("t_spleen_vchr.text = '" + objhealthkindergarten.m_strSPLEEN_VCHR + "'");
            p_dwcView.Modify("t_genitalia_vchr.text = '" + objhealthkindergarten.m_strGENITALIA_VCHR + "'");
            p_dwcView.Modify("t_bodyother_vchr.text = '" + objhealthkindergarten.m_strBODYOTHER_VCHR + "'");
            // These three flags are printed as a check mark only when the value is "T". For any
            // other value the template's own text is left in place.
            if (objhealthkindergarten.m_strSWEAT_CHR == "T")
                p_dwcView.Modify("t_sweat_chr.text = '√'");
            if (objhealthkindergarten.m_strNIGHTCRY_CHR == "T")
                p_dwcView.Modify("t_nightcry_chr.text = '√'");
            if (objhealthkindergarten.m_strFANTOD_CHR == "T")
                p_dwcView.Modify("t_fantod_chr.text = '√'");
            p_dwcView.Modify("t_healthximen_int.text = '" + objhealthkindergarten.m_intHEALTHXIMEN_INT.ToString() + "'");
            p_dwcView.Modify("t_skull_vchr.text = '" + objhealthkindergarten.m_strSKULL_VCHR + "'");
            p_dwcView.Modify("t_kinskull_vchr.text = '" + objhealthkindergarten.m_strKINSKULL_VCHR + "'");
            p_dwcView.Modify("t_boll_vchr.text = '" + objhealthkindergarten.m_strBOLL_VCHR + "'");
            p_dwcView.Modify("t_kinrib_vchr.text = '" + objhealthkindergarten.m_strKINRIB_VCHR + "'");
            p_dwcView.Modify("t_kinbreast.text = '" + objhealthkindergarten.m_strKINBREAST + "'");
            p_dwcView.Modify("t_bangle.text = '" + objhealthkindergarten.m_strBANGLE + "'");
            p_dwcView.Modify("t_kinlimb.text = '" + objhealthkindergarten.m_strKINLIMB + "'");
            p_dwcView.Modify("t_spine.text = '" + objhealthkindergarten.m_strSPINE + "'");
            p_dwcView.Modify("t_kinother.text = '" + objhealthkindergarten.m_strKINOTHER + "'");
            p_dwcView.Modify("t_hematin_int.text = '" + objhealthkindergarten.m_fltHEMATIN_INT.ToString() + "'");
            p_dwcView.Modify("t_hbsag_vchr.text = '" + objhealthkindergarten.m_strHBSAG_VCHR + "'");
            p_dwcView.Modify("t_liveraction_vchr.text = '" + objhealthkindergarten.m_strLIVERACTION_VCHR + "'");
            p_dwcView.Modify("t_gjxlsm_int.text = '" + objhealthkindergarten.m_intALKAL_INT.ToString() + "'");
            p_dwcView.Modify("t_gbzam_int.text = '" + objhealthkindergarten.m_intGBZAM_INT.ToString() + "'");
            p_dwcView.Modify("t_kinother2_vchr.text = '" + objhealthkindergarten.m_strKINOTHER2_VCHR + "'");
            p_dwcView.Modify("t_doctoropinion_vchr.text = '" + objhealthkindergarten.m_strDOCTOROPINION_VCHR + "'");
            p_dwcView.Modify("t_docid_chr.text = '" + objhealthkindergarten.m_strDocName + "'");
            p_dwcView.Modify("t_checkeddate_dat.text = '" + objhealthkindergarten.m_strCHECKEDDATE_DAT + "'");
            // The redraw toggle and Refresh repaint the view once after all the Modify calls.
            p_dwcView.SetRedrawOff();
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
        }
        /// <summary>
        /// Needs both the inhabitant base and the child health base, and prints in landscape. The
        /// group to print is every controller record whose m_strValetuChild equals that of the
        /// grid's current row. The earliest dated record fills the header, the latest one sets the
        /// outcome mark, and the whole group fills the detail rows.
        /// </summary>
        private void m_mthProcessWeakChildManage(ref Sybase.DataWindow.DataWindowControl p_dwcView)
        {
            if (m_objController.m_objInhabitantBase == null || m_objController.m_objHealthBase == null)
            {
                return;
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galvadex)
                p_dwcView.LibraryList = Application.StartupPath + "\\Print_Docs\\Common\\pb_cs.pbl";
            else
                p_dwcView.LibraryList = Application.StartupPath + "\\pb_cs.pbl";
            p_dwcView.DataWindowObject = "p_cs_weakchildmanage";
            p_dwcView.PrintProperties.Orientation = Sybase.DataWindow.PrintProperties.PrintOrientation.Landscape;
            clsInhabitantBaseInfo_VO objInhabitanctBase = m_objController.m_objInhabitantBase;
            clsChildHealthBase_VO objBase = m_objController.m_objHealthBase;
            List<clsValetuChild_VO> objVos = m_objController.m_lstValetuChild;
            if (objVos == null || objVos.Count == 0)
                return;
            int count = objVos.Count;
            clsValetuChild_VO objCurrentVO = null;
            // The selected grid row decides which group is printed. A row with no bound item stops
            // the method.
            objCurrentVO = (clsValetuChild_VO)m_dgvVal.CurrentRow.DataBoundItem;
            if (objCurrentVO == null)
                return;
            List<clsValetuChild_VO> lst = new List<clsValetuChild_VO>();
            clsValetuChild_VO objEarlyVO = null;
            clsValetuChild_VO objLatestVO = null;
            string strValetuChild = objCurrentVO.m_strValetuChild;
            // The sentinels make the first parsable date both the earliest and the latest. For
            // dates A < B < C in any order, objEarlyVO ends at A and objLatestVO at C. Because the
            // comparisons are strict, the first record with a tied date is kept.
            DateTime dtmEarly = DateTime.MaxValue;
            DateTime dtmLater = DateTime.MinValue;
            for (int i = 0; i < count; i++)
            {
                clsValetuChild_VO obj = objVos[i] as clsValetuChild_VO;
                if (obj.m_strValetuChild == strValetuChild)
                {
                    lst.Add(objVos[i]);
                    // Records with empty or unparsable dates are still added to lst and printed,
                    // but they never become the earliest or latest.
                    if (!string.IsNullOrEmpty(obj.m_strCHECKEDDATE_DAT))
                    {
                        DateTime dtm;
                        bool bool1 = DateTime.TryParse(obj.m_strCHECKEDDATE_DAT, out dtm);
                        if (bool1)
                        {
                            if (dtm < dtmEarly)
                            {
                                objEarlyVO = objVos[i];
                                dtmEarly = dtm;
                            }
                            if (dtm > dtmLater)
                            {
                                objLatestVO = objVos[i];
                                dtmLater = dtm;
                            }
                        }
                    }
                }
            }
            // When no record in the group has a parsable date, the header stays empty and nothing
            // is retrieved.
            if (objEarlyVO == null)
                return;
            // Card code, diagnosis and build date come from the earliest record. Personal data
            // comes from the inhabitant base, and birth weight comes from the health base with "
            // Kg" appended.
            p_dwcView.Modify("t_cardcode.text = '" + objEarlyVO.m_strINHABITANTCODE_CHR + "'");
            p_dwcView.Modify("t_name.text = '" + objInhabitanctBase.m_strInhabitantName + "'");
            p_dwcView.Modify("t_sex.text = '" + objInhabitanctBase.m_strSex + "'");
            p_dwcView.Modify("t_birthday.text = '" + objInhabitanctBase.m_strBirthday + "'");
            p_dwcView.Modify("t_birthweight.text = '" + objBase.m_dblAvoirdupois_int.ToString() + " Kg'");
            p_dwcView.Modify("t_mothername.text = '" + objInhabitanctBase.m_strMotherName + "'");
            p_dwcView.Modify("t_fathername.text = '" + objInhabitanctBase.m_strFatherName + "'");
            p_dwcView.Modify("t_address.text = '" + objInhabitanctBase.m_strLinkAddress + "'");
            p_dwcView.Modify("t_diagnosis.text = '" + objEarlyVO.m_strDIAGNOSE_VCHR + "'");
            p_dwcView.Modify("t_builddate.text = '" + objEarlyVO.m_strCHECKEDDATE_DAT + "'");
            // Only the three listed results set a mark, each in its own box. Any other result
            // leaves all three boxes empty.
            if (objLatestVO != null)
            {
                if (objLatestVO.M_strResult == "治愈")
                    p_dwcView.Modify("t_zhiyu.text = '√'");
                else if (objLatestVO.M_strResult == "好转")
                    p_dwcView.Modify("t_hao.text = '√'");
                else if (objLatestVO.M_strResult == "正常")
                    p_dwcView.Modify("t_chang.text = '√'");
            }
            // Detail rows follow the controller list's order, not date order.
            DataTable dt = m_dtbGetPrintData(lst);
            p_dwcView.SetRedrawOff();
            p_dwcView.Retrieve(dt);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();

            // Sets the view to preview mode.
            p_dwcView.PrintProperties.Preview = true;
        }

        #region 构造数据进行打印
        /// <summary>
        /// Same table as the plain overload, but clinical, diagnosis and opinion text first go
        /// through clsCtl_Public.m_strBuildingString with the given font and graphics. Their widths
        /// come from p_iWidthArr[0], [1] and [2], so the array needs at least three entries.
        /// </summary>
        private DataTable m_dtbGetPrintData(List<clsValetuChild_VO> p_objValetuChildArr, int[] p_iWidthArr, Font p_fnt, Graphics p_ge)
        {
            DataTable dt = new DataTable();
            int count = p_objValetuChildArr.Count;
            // The four columns must match the template's column names: date, clinical finding,
            // diagnosis, opinion.
            dt.Columns.Add("name_1");
            dt.Columns.Add("name_2");
            dt.Columns.Add("name_3");
            dt.Columns.Add("name_4");
            for (int i = 0; i < count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["name_1"] = p_objValetuChildArr[i].m_strCHECKEDDATE_DAT;
                dr["name_2"] = clsCtl_Public.m_strBuildingString(p_objValetuChildArr[i].m_strCLINICAL_VCHR,p_fnt,p_iWidthArr[0],p_ge);
                dr["name_3"] = clsCtl_Public.m_strBuildingString(p_objValetuChildArr[i].m_strDIAGNOSE_VCHR, p_fnt, p_iWidthArr[1], p_ge);
                dr["name_4"] = clsCtl_Public.m_strBuildingString(p_objValetuChildArr[i].m_strOPINION_VCHR, p_fnt, p_iWidthArr[2], p_ge);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Copies one row per record into the four-column table. An empty list gives a table with
        /// its columns and no rows.
        /// </summary>
        private DataTable m_dtbGetPrintData(List<clsValetuChild_VO> p_objValetuChildArr)
        {
            DataTable dt = new DataTable();
            int count = p_objValetuChildArr.Count;
            dt.Columns.Add("name_1");
            dt.Columns.Add("name_2");
            dt.Columns.Add("name_3");
            dt.Columns.Add("name_4");
            for (int i = 0; i < count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["name_1"] = p_objValetuChildArr[i].m_strCHECKEDDATE_DAT;
                dr["name_2"] = p_objValetuChildArr[i].m_strCLINICAL_VCHR;
                dr["name_3"] = p_objValetuChildArr[i].m_strDIAGNOSE_VCHR;
                dr["name_4"] = p_objValetuChildArr[i].m_strOPINION_VCHR;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion
        #endregion

        /// <summary>
        /// The link reuses the ID box's double-click handler with null arguments.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			m_txtInhabitantID_MouseDoubleClick(null,null);
		}

		private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
		{

		}
        /// <summary>
        /// Page drawing is handed to objPrintTool, so m_mthPrintWeakChildManage must have set it
        /// before a print starts.
        /// </summary>
        protected override void m_pdtPintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            objPrintTool.m_mthPrintPage(e);
        }


		private void m_txtFetusAge_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Lets through digits, backspace (char 8) and '+'. Every other key is swallowed by
			// setting Handled.
			if((e.KeyChar<'0' || e.KeyChar>'9') && e.KeyChar!=8 && e.KeyChar!='+' )
			{
				e.Handled = true;
			}
		}

        private void m_cmdQueryHealthChecked_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws a light gray frame just outside each RichTextBox on panel3. For a box at (10,20)
        /// with a 100x30 client area, the rectangle starts at (9,19) and is 101x31, so its lines
        /// sit one pixel outside the box. Exceptions are swallowed, so a failure here never breaks
        /// painting.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                foreach (Control ctl in this.panel3.Controls)
                {
                    if (ctl is RichTextBox)
                    {
                        RichTextBox plTemp = ctl as RichTextBox;
                        Rectangle recTemp = plTemp.ClientRectangle;
                        Point ptTemp = new Point(plTemp.Location.X - 1, plTemp.Location.Y - 1);
                        Rectangle recTemp1 = new Rectangle(ptTemp, new Size(recTemp.Size.Width+1, recTemp.Size.Height+1));
                        e.Graphics.DrawRectangle(Pens.LightGray, recTemp1);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The list is reloaded from the store on every drop-down, so entries added elsewhere
        /// appear.
        /// </summary>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            m_mthSetComboBoxListItem((ctlComboBox)sender);
        }

        /// <summary>
        /// Items are looked up by department "9999", this control's Name and the combo's Name. A
        /// null result keeps the current items, and entries with null or empty content are skipped.
        /// </summary>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null)
                return;
            clsComboBoxValue[] objValueArr = null;
            clsDcl_ComboBoxDomain objDomain = new clsDcl_ComboBoxDomain();
            objDomain.m_lngGetAllItem("9999", base.Name, p_cboSender.Name, out objValueArr);
            if (objValueArr == null)
                return;
            p_cboSender.ClearItem();
            for (int i = 0; i < objValueArr.Length; i++)
            {
                if (objValueArr[i].m_strItemContent != null && objValueArr[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objValueArr[i].m_strItemContent);
            }
        }

        /// <summary>
        /// The target combo is the source control of the context menu. Its typed text is stored
        /// first, and only when the store reports at least one affected row is it inserted at the
        /// top and selected. Empty text is ignored.
        /// </summary>
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            ctlComboBox ctlCbo = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (ctlCbo == null)
                return;
            if (ctlCbo.Text == "")
                return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = base.Name;
            objValue.m_strItemID = ctlCbo.Name;
            objValue.m_strItemContent = ctlCbo.Text;
            clsDcl_ComboBoxDomain objDomain = new clsDcl_ComboBoxDomain();
            long lngRes = objDomain.m_lngAddItemToDB(objValue);
            if (lngRes < 1)
                return;
            ctlCbo.InsertItem(0, objValue.m_strItemContent);
            ctlCbo.SelectedIndex = 0;
        }

        /// <summary>
        /// Removes the selected entry from the store and then from the list, and only after the
        /// store reports success.
        /// </summary>
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox ctlCbo = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (ctlCbo == null)
                return;
            if (ctlCbo.Text == "" || ctlCbo.SelectedItem == null)
                return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = base.Name;
            objValue.m_strItemID = ctlCbo.Name;
            objValue.m_strItemContent = ctlCbo.SelectedItem.ToString();
            clsDcl_ComboBoxDomain objDomain = new clsDcl_ComboBoxDomain();
            long lngRes = objDomain.m_lngDeleteItem(objValue);
            if (lngRes < 1)
                return;
            ctlCbo.RemoveItem(ctlCbo.SelectedItem);
            ctlCbo.Update();
        }

        /// <summary>
        /// Replaces the selected entry's stored text with the combo's current text. On success the
        /// old entry is removed and the new text is inserted at the top and selected.
        /// </summary>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox cbo = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cbo == null)
                return;
            if (cbo.Text == "" || cbo.SelectedItem == null)
                return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = base.Name;
            objValue.m_strItemID = cbo.Name;
            objValue.m_strItemContent = cbo.SelectedItem.ToString();
            clsDcl_ComboBoxDomain objDomain = new clsDcl_ComboBoxDomain();
            long lngRes = objDomain.m_lngModifyItem(objValue, cbo.Text);
            if (lngRes < 1)
                return;
            string strItem = cbo.Text;
            cbo.RemoveItem(cbo.SelectedItem);
            cbo.Update();
            cbo.InsertItem(0, strItem);
            cbo.SelectedIndex = 0;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
