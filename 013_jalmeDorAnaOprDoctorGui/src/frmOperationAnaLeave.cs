/*
 * Collects the checked sections of this dialog into one text and hands it to a control supplied by
 * the caller. Each section checkbox enables its panel through m_rdbPublicSum_CheckedChanged. On
 * OK, m_strGetOutPutString joins the checked sections in a fixed order. The result is then put
 * into the control given to m_mthSetParentForm, so that call must come before OK is pressed. The
 * editable combo boxes m_cboF1 and m_cboF2 keep their item lists through clsComboBoxDomain: items
 * are reloaded on every drop-down, and changes made from their item menu are written back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Ana.Base.Common.Gui;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmOperationAnaLeave : Form
    {
        public frmOperationAnaLeave()
        {
            InitializeComponent();
        }

        private void frmOperationAnaLeave_Load(object sender, EventArgs e)
        {
            // m_cboA1 gets a fixed item list here. It is not wired to the database menu below, so
            // its items are not loaded from or saved to storage.
            m_cboA1.AddRangeItems(new object[] { "PACU", "病房", "ICU行SIMV" });
            // Panels 1 and 2 start disabled, like panels 3, 8 and 9 in the designer, so that their
            // checkbox is the only way to open them.
            m_palSum1.Enabled = false;
            m_palSum2.Enabled = false;
            // Only F1 and F2 get the drop-down reload and add/modify/delete menu, and only if the
            // combo reports m_blnEnableItemEventMenu as true.
            m_mthAssociateComboBoxItemEvent(m_cboF2);
            m_mthAssociateComboBoxItemEvent(m_cboF1);
        }

        // 用于选择上级窗体
        Form m_objParentForm;
        System.Windows.Forms.Control m_objSelectedControl;

        /// <summary>
        /// Must be called before the user presses OK, because m_cmdOK_Click reads
        /// m_objSelectedControl without a null check.
        /// </summary>
        public void m_mthSetParentForm(Form p_objParentForm, System.Windows.Forms.Control p_objSelectedControl)
        {
            m_objParentForm = p_objParentForm;
            m_objSelectedControl = p_objSelectedControl;
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared CheckedChanged handler for all five section checkboxes. It dispatches on the
        /// control's Name string, so renaming a checkbox in the designer silently turns it into the
        /// default case, which does nothing.
        /// </summary>
        private void m_rdbPublicSum_CheckedChanged(object sender, EventArgs e)
        {
            switch (((CheckBox)sender).Name)
            {
                case "m_chkSum1":
                    if (((CheckBox)sender).Checked)
                    {
                        m_palSum1.Enabled = true;
                    }
                    else
                    {
                        m_palSum1.Enabled = false;
                    }
                    break;
                case "m_chkSum2":
                    if (((CheckBox)sender).Checked)
                    {
                        m_palSum2.Enabled = true;
                    }
                    else
                    {
                        m_palSum2.Enabled = false;
                    }
                    break;
                case "m_chkSum3":
                    if (((CheckBox)sender).Checked)
                    {
                        m_palSum3.Enabled = true;
                    }
                    else
                    {
                        m_palSum3.Enabled = false;
                    }
                    break;
                // The designer sets the F1 to F5 radio buttons to Enabled = false one by one. A
                // child's own Enabled = false stays in force even when its panel is enabled, so
                // they must be switched along with m_palSum8.
                case "m_chkSum8":
                    if (((CheckBox)sender).Checked)
                    {
                        m_palSum8.Enabled = true;
                        m_rdbF1.Enabled = true;
                        m_rdbF2.Enabled = true;
                        m_rdbF3.Enabled = true;
                        m_rdbF4.Enabled = true;
                        m_rdbF5.Enabled = true;
                    }
                    else
                    {
                        m_palSum8.Enabled = false;
                        m_rdbF1.Enabled = false;
                        m_rdbF2.Enabled = false;
                        m_rdbF3.Enabled = false;
                        m_rdbF4.Enabled = false;
                        m_rdbF5.Enabled = false;
                    }
                    break;
                case "m_chkSum9":
                    if (((CheckBox)sender).Checked)
                    {
                        m_palSum9.Enabled = true;
                    }
                    else
                    {
                        m_palSum9.Enabled = false;
                    }
                    break;
                default:
                    return;


            }

        }

        /// <summary>
        /// Scans the text for every "SpO2". For each hit it selects the single character at offset
        /// 3 and calls m_mthSetSelectionScript(1) on it. Example: with "SpO2" at index 10, index 13
        /// is selected and the next search starts at 14, just past the match, so the loop always
        /// moves forward and ends when IndexOf returns -1.
        /// </summary>
        private void m_mthFormat(ctlRichTextBox p_txtFocusTextBox)
        {
            int tmpInt = 0;
            while (true)
            {
                // The count argument is the rest of the text from tmpInt. IndexOf therefore
                // searches to the end without running past the string.
                tmpInt = p_txtFocusTextBox.Text.IndexOf("SpO2", tmpInt, p_txtFocusTextBox.Text.Length - tmpInt);
                if (tmpInt < 0) return;
                p_txtFocusTextBox.Select(tmpInt + 3, 1);
                p_txtFocusTextBox.m_mthSetSelectionScript(1);
                tmpInt = tmpInt + 4;
            }
        }

        /// <summary>
        /// Chooses how to deliver the text by the exact runtime type name. A subclass with another
        /// name matches neither branch, so nothing is written, but the form still closes.
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {

            string tmpStr = m_strGetOutPutString();
            if (m_objSelectedControl.GetType().Name == "ctlRichTextBox")
            {
                ctlRichTextBox objSelectedControl = (ctlRichTextBox)m_objSelectedControl;
                // Inserting at Text.Length appends to what the rich text box already holds rather
                // than replacing it. m_mthFormat then runs over the whole text, including any
                // "SpO2" that was there before.
                objSelectedControl.m_mthInsertText(tmpStr, objSelectedControl.Text.Length);
                m_mthFormat(objSelectedControl);
            }
            else if (m_objSelectedControl.GetType().Name == "TextBox")
            {
                TextBox objSelectedControl = (TextBox)m_objSelectedControl;
                // A plain TextBox has its whole content replaced, unlike the rich text branch.
                objSelectedControl.Text = tmpStr;
            }
            this.Close();
        }
        /// <summary>
        /// Builds the output from the checked sections in the fixed order 1, 2, 3, 8, 9, regardless
        /// of click order. If nothing is checked it returns an empty string. Sections 2 and 3 are
        /// joined to what came before with " ；  ", section 8 with three spaces, and section 9 with
        /// no separator.
        /// </summary>
        private string m_strGetOutPutString()
        {
            StringBuilder tmpBuidler = new StringBuilder("");

            
            if (m_chkSum1.Checked)
            {
                // The sentence alternates fixed labels with user values. For example, with m_rdbA1
                // checked and m_txtA1 = "120/80", it begins "神志清醒，一般情况可，BP120/80mmHg，HR". A pair
                // with neither radio button checked adds nothing, but the labels around it are
                // still written.
                tmpBuidler.Append(m_lblADesc1.Text);
                if (m_rdbA1.Checked) tmpBuidler.Append(m_rdbA1.Text);
                if (m_rdbA2.Checked) tmpBuidler.Append(m_rdbA2.Text);
                tmpBuidler.Append(m_lblADesc2.Text);
                tmpBuidler.Append(m_txtA1.Text);
                tmpBuidler.Append(m_lblADesc3.Text);
                tmpBuidler.Append(m_txtA2.Text);
                tmpBuidler.Append(m_lblADesc4.Text);
                tmpBuidler.Append(m_txtA3.Text);
                tmpBuidler.Append(m_lblADesc5.Text);
                // A literal "SpO2" is written instead of m_lblADesc6.Text ("SpO "). m_mthFormat
                // searches for exactly this four-character token, so changing it would stop the
                // formatting step from finding it.
                tmpBuidler.Append("SpO2");
                tmpBuidler.Append(m_txtA4.Text);
                tmpBuidler.Append(m_lblADesc7.Text);
                if (m_rdbA3.Checked) tmpBuidler.Append(m_rdbA3.Text);
                if (m_rdbA4.Checked) tmpBuidler.Append(m_rdbA4.Text);
                tmpBuidler.Append(m_cboA1.Text);
                tmpBuidler.Append(m_lblADesc8.Text);

            }
            if (m_chkSum2.Checked)
            {
                // The separator is added only when an earlier section wrote something. Section 2
                // alone therefore starts the text with no leading separator.
                if (tmpBuidler.Length > 0) tmpBuidler.Append(" ；  ");
                tmpBuidler.Append(m_lblBDesc1.Text);
                if (m_rdbB1.Checked) tmpBuidler.Append(m_rdbB1.Text);
                if (m_rdbB2.Checked) tmpBuidler.Append(m_rdbB2.Text);
                tmpBuidler.Append(m_lblBDesc2.Text);
                tmpBuidler.Append(m_txtB1.Text);
                tmpBuidler.Append(m_lblBDesc3.Text);
                tmpBuidler.Append(m_txtB2.Text);
                tmpBuidler.Append(m_lblBDesc4.Text);
                tmpBuidler.Append(m_txtB3.Text);
                tmpBuidler.Append(m_lblBDesc5.Text);
                // Same literal token as in section 1, so m_mthFormat also finds the SpO2 of this
                // section.
                tmpBuidler.Append("SpO2");
                tmpBuidler.Append(m_txtB4.Text);
                tmpBuidler.Append(m_lblBDesc7.Text);
                if (m_rdbB3.Checked) tmpBuidler.Append(m_rdbB3.Text);
                if (m_rdbB4.Checked) tmpBuidler.Append(m_rdbB4.Text);
                tmpBuidler.Append(m_lblBDesc8.Text);
                
            }
            if (m_chkSum3.Checked)
            {
                if (tmpBuidler.Length > 0) tmpBuidler.Append(" ；  ");
                // In section 3 each label appears only when one of its options is checked. An
                // unanswered item leaves out both the label and the value.
                if (m_rdbC1.Checked)
	            {
		            tmpBuidler.Append(m_lblC1.Text);
                    tmpBuidler.Append(m_rdbC1.Text);
	            }
                else if (m_rdbC2.Checked)
                {
                    tmpBuidler.Append(m_lblC1.Text);
                    tmpBuidler.Append(m_rdbC2.Text);
                }
                if (m_rdbC3.Checked)
	            {
                    tmpBuidler.Append("； ");
                    tmpBuidler.Append(m_lblC2.Text);
                    tmpBuidler.Append(m_rdbC3.Text);
	            }
                else if (m_rdbC4.Checked)
                {
                    tmpBuidler.Append(m_lblC2.Text);
                    tmpBuidler.Append(m_rdbC4.Text);
                }

                if (m_rdbC5.Checked)
                {
                    tmpBuidler.Append("； ");
                    tmpBuidler.Append(m_lblC3.Text);
                    tmpBuidler.Append(m_rdbC5.Text);
	            }
                else if (m_rdbC6.Checked)
                {
                    tmpBuidler.Append(m_lblC3.Text);
                    tmpBuidler.Append(m_rdbC6.Text);
                }

                if (m_rdbC7.Checked)
                {
                    tmpBuidler.Append("； ");
                    tmpBuidler.Append(m_lblC4.Text);
                    tmpBuidler.Append(m_rdbC7.Text);
	            }
                else if (m_rdbC8.Checked)
                {
                    tmpBuidler.Append(m_lblC4.Text);
                    tmpBuidler.Append(m_rdbC8.Text);
                }
                else if (m_rdbC9.Checked)
                {
                    tmpBuidler.Append(m_lblC4.Text);
                    tmpBuidler.Append(m_rdbC9.Text);
                }
                else if (m_rdbC10.Checked)
                {
                    tmpBuidler.Append(m_lblC4.Text);
                    tmpBuidler.Append(m_rdbC10.Text);
                }
                else if (m_rdbC11.Checked)
                {
                    tmpBuidler.Append(m_lblC4.Text);
                    tmpBuidler.Append(m_rdbC11.Text);
                }

                if (m_rdbC12.Checked)
                {
                    tmpBuidler.Append("； ");
                    tmpBuidler.Append(m_lblC5.Text);
                    tmpBuidler.Append(m_rdbC12.Text);
                }
                else if (m_rdbC13.Checked)
                {
                    tmpBuidler.Append(m_lblC5.Text);
                    tmpBuidler.Append(m_rdbC13.Text);
                }
                else if (m_rdbC14.Checked)
                {
                    tmpBuidler.Append(m_lblC5.Text);
                    tmpBuidler.Append(m_rdbC14.Text);
                }
                else if (m_rdbC15.Checked)
                {
                    tmpBuidler.Append(m_lblC5.Text);
                    tmpBuidler.Append(m_rdbC15.Text);
                }
                else if (m_rdbC16.Checked)
                {
                    tmpBuidler.Append(m_lblC5.Text);
                    tmpBuidler.Append(m_rdbC16.Text);
                }

                // Section 3 has no closing label of its own and borrows the "。" text of
                // m_lblBDesc8. Changing that label changes the endings of sections 2, 3 and 8.
                tmpBuidler.Append(m_lblBDesc8.Text);
            
            }
            if (m_chkSum8.Checked)
            {
                if (tmpBuidler.Length > 0) tmpBuidler.Append("   ");
                // The F1 to F5 checks are independent ifs. Every checked option is appended in
                // order, with no separator between them.
                if (m_rdbF1.Checked)
                {
                    tmpBuidler.Append(m_lblF3.Text);
                    tmpBuidler.Append(m_rdbF1.Text);
                }
                if (m_rdbF2.Checked)
                {
                    tmpBuidler.Append(m_lblF3.Text);
                    tmpBuidler.Append(m_rdbF2.Text);
                }
                if (m_rdbF3.Checked)
                {
                    tmpBuidler.Append(m_rdbF3.Text);
                }
                if (m_rdbF4.Checked)
                {
                    tmpBuidler.Append(m_rdbF4.Text);
                }
                if (m_rdbF5.Checked)
                {
                    tmpBuidler.Append(m_rdbF5.Text);
                }
                // The drug text from m_cboF2 is written only when it is not empty, so the "药品："
                // label is left out with it.
                if (!string.IsNullOrEmpty(m_cboF2.Text))
                {
                    tmpBuidler.Append("；");  
                    tmpBuidler.Append(m_lblF4.Text);
                    tmpBuidler.Append(m_cboF2.Text);
                }
                tmpBuidler.Append("； ");
                tmpBuidler.Append(m_lblF5.Text);
                tmpBuidler.Append(m_lblF5_1.Text);
                // The first-dose value comes from the m_cboF1 combo, which sits over the hidden
                // m_txtF2 box, not from that text box.
                tmpBuidler.Append(m_cboF1.Text);
                tmpBuidler.Append(m_lblF5_2.Text);
                tmpBuidler.Append(m_txtF3.Text);
                tmpBuidler.Append(m_lblF5_3.Text);
                tmpBuidler.Append(m_lblF5_4.Text);
                tmpBuidler.Append(m_txtF4.Text);
                tmpBuidler.Append(m_lblF5_5.Text);
                tmpBuidler.Append(m_lblF5_6.Text);
                tmpBuidler.Append(m_txtF5.Text);
                tmpBuidler.Append(m_lblF5_7.Text);
                tmpBuidler.Append("，");
                tmpBuidler.Append(m_lblF5_8.Text);
                // Both date pickers use a custom format, so their Text follows it. m_dtpF1 gives
                // the full "yyyy-MM-dd HH:mm" form and m_dtpF2 only "MM-dd HH:mm".
                tmpBuidler.Append(m_dtpF1.Text);
                tmpBuidler.Append(" 至 ");
                tmpBuidler.Append(m_dtpF2.Text);
                // The remark is optional. An empty m_txtF6 leaves out both the "备注：" label and its
                // value.
                if (!string.IsNullOrEmpty(m_txtF6.Text))
                {
                    tmpBuidler.Append(m_lblF6.Text);
                    tmpBuidler.Append(m_txtF6.Text);              
                }
                tmpBuidler.Append(m_lblBDesc8.Text);
            
            }
            // The score section adds no leading separator, so its label follows straight on from
            // whatever came before.
            if (m_chkSum9.Checked)
            {
                tmpBuidler.Append(m_lblScor1.Text);
                tmpBuidler.Append(m_txtG1.Text);
                tmpBuidler.Append(m_lblScor2.Text);
                tmpBuidler.Append("。");
            }
            return tmpBuidler.ToString();
        }

        private void frmOperationAnaLeave_KeyDown(object sender, KeyEventArgs e)
        {
            Keys NewKey = e.KeyCode;
            // KeyPreview is on in the designer, so Escape reaches this handler and closes the form
            // even while a child control has focus.
            switch (NewKey)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    return;
            }
        }

        private void m_chkSum8_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region  CombobBoxMenu
        /// <summary>
        /// Attaches the drop-down reload and the item menu events only to ctlComboBox instances
        /// whose m_blnEnableItemEventMenu is true. Any other control passed in is ignored.
        /// </summary>
        protected virtual void m_mthAssociateComboBoxItemEvent(System.Windows.Forms.Control p_ctlParent)
        {
            ctlComboBox tmpComboBox = p_ctlParent as ctlComboBox;
            if (tmpComboBox != null)
            {
                if (tmpComboBox.m_blnEnableItemEventMenu)
                {
                    tmpComboBox.DropDown += new EventHandler(m_mthComboBox_DropDown);
                    tmpComboBox.evtAddItem += new EventHandler(m_mthComboBox_Additem);
                    tmpComboBox.evtModifyItem += new EventHandler(m_mthComboBox_Modifyitem);
                    tmpComboBox.evtDelItem += new EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }

        private void cboNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strValue = ((ctlComboBox)sender).SelectedItem.ToString();
        }

        private void cboNew_TextChanged(object sender, EventArgs e)
        {
            int cboIndex = ((ctlComboBox)sender).SelectedIndex;
        }

        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is the menu item that was clicked. The combo is recovered through the
            // context menu's SourceControl, and the handler returns if that is not a ctlComboBox.
            ctlComboBox tmpCbo = (sender as MenuItem).GetContextMenu().SourceControl as ctlComboBox;
            if (tmpCbo == null) return;
            if (tmpCbo.Text == "") return;

            clsComboBoxValue tmpValue = new clsComboBoxValue();
            tmpValue.m_strDeptID = "0000245";
            tmpValue.m_strTypeID = this.Name;
            // Items are stored under the form Name and the combo's Name property. In the designer
            // m_cboF1 and m_cboF2 are named "ctlComboBox1" and "ctlComboBox2", so those strings,
            // not the field names, are the storage keys.
            tmpValue.m_strItemID = tmpCbo.Name;
            tmpValue.m_strItemContent = tmpCbo.Text;

            long lngRes = new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngAddItemToDB(tmpValue);
            // The local list changes only when the domain call returns 1 or more. A failed save
            // leaves the combo as it was.
            if (lngRes < 1) return;
            tmpCbo.AddItem(tmpValue.m_strItemContent);
            tmpCbo.SelectedIndex = 0;

        }

        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox tmpCbo = (sender as MenuItem).GetContextMenu().SourceControl as ctlComboBox;
            if (tmpCbo == null) return;
            if (tmpCbo.Text == "" || tmpCbo.SelectedItem == null) return;

            clsComboBoxValue tmpValue = new clsComboBoxValue();
            tmpValue.m_strDeptID = "0000245";
            tmpValue.m_strTypeID = this.Name;
            tmpValue.m_strItemID = tmpCbo.Name;
            // The stored entry is found by the selected item's old content, and the edited Text is
            // passed as the new value. After success the old item is removed and the new text is
            // added to the list.
            tmpValue.m_strItemContent = tmpCbo.SelectedItem.ToString();

            long lngRes = new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngModifyItem(tmpValue, tmpCbo.Text);
            if (lngRes < 1) return;
            string strValue = tmpCbo.Text;
            tmpCbo.RemoveItem(tmpCbo.SelectedItem);
            tmpCbo.Update();
            tmpCbo.AddItem(strValue);
            tmpCbo.SelectedIndex = 0;

        }

        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox tmpCbo = (sender as MenuItem).GetContextMenu().SourceControl as ctlComboBox;
            if (tmpCbo == null) return;
            // Both an empty Text and no selected item abort the delete, so only an item actually
            // picked from the list can be removed.
            if (tmpCbo.Text == "" || tmpCbo.SelectedItem == null) return;

            clsComboBoxValue tmpValue = new clsComboBoxValue();
            tmpValue.m_strDeptID = "0000245";
            tmpValue.m_strTypeID = this.Name;
            tmpValue.m_strItemID = tmpCbo.Name;
            tmpValue.m_strItemContent = tmpCbo.SelectedItem.ToString();

            long lngRes = new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngDeleteItem(tmpValue);
            if (lngRes < 1) return;

            tmpCbo.RemoveItem(tmpCbo.SelectedItem);
            tmpCbo.Update();

        }

        /// <summary>
        /// Refills the list from storage under the same three keys used when saving. If the lookup
        /// yields null, the current items stay untouched.
        /// </summary>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null) return;

            clsComboBoxValue[] objValues = null;

            string strDeptID = null;

            strDeptID = "0000245";

            new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngGetAllItem(strDeptID, this.Name, p_cboSender.Name, out objValues);
            if (objValues == null) return;

            // Clearing first means repeated drop-downs do not add the same entries again. Empty
            // stored entries are skipped.
            p_cboSender.ClearItem();
            for (int i = 0; i < objValues.Length; i++)
            {
                if (objValues[i].m_strItemContent != null && objValues[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objValues[i].m_strItemContent);
            }
        }

        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // Runs on every drop-down, so the list always reflects storage, including changes made
            // since the form opened.
            m_mthSetComboBoxListItem(sender as ctlComboBox);
        }

        #endregion

        private void m_btnLiqu_Click(object sender, EventArgs e)
        {
            float ficBW = 60;
            // Opens the medication list with the text "术前输液" and a fixed float of 60, and returns
            // the chosen drugs as one string.
            string strDurg = (new Ana.Base.Common.Gui.frmMedicationList()).m_strShowDrugForm("术前输液", ficBW);
            // Full-width semicolons between drugs are turned into "+" before the text is shown in
            // m_cboF2.
            strDurg = strDurg.Replace("；", "+");
            m_cboF2.Text = strDurg;
        }
    }
}
