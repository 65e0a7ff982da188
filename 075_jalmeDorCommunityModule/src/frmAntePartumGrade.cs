/*
 * Shows a tabbed risk-scoring checklist and turns the ticked items into a semicolon-separated text
 * plus a numeric score. The string constructor first hooks every check box's CheckedChanged
 * handler and then ticks the boxes named in the incoming text. That order matters because ticking
 * raises the highlight handler. When Save is clicked, m_mthSetAll walks each tab's panels, and
 * panels inside group boxes, to rebuild both values. Callers read them back through the two
 * read-only properties.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class frmAntePartumGrade : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Semicolon-joined AccessibleDescription values of the ticked boxes. It holds the
        /// constructor argument until Save replaces it.
        /// </summary>
        string m_strHDCHDanger;
        /// <summary>
        /// Score from the last Save; it stays 0 until then.
        /// </summary>
        int m_intHDCGraded;

        /// <summary>
        /// Does not register the highlight handlers or pre-tick anything, so coloring only works
        /// through the string constructor.
        /// </summary>
        public frmAntePartumGrade()
        {
            InitializeComponent();
        }
        public frmAntePartumGrade(string p_strHDCHDanger)
            : this()
        {
            this.m_strHDCHDanger = p_strHDCHDanger;
            this.m_intHDCGraded = 0;
            // Must run before m_mthInitView so that boxes ticked from the input raise
            // checkBox_CheckedChanged and get highlighted.
            m_mthRegister(m_tbcControl);
            m_mthInitView();
        }

        /// <summary>
        /// Walks the control tree depth-first. It matches on the exact runtime type name, so a
        /// subclass of CheckBox would not be hooked.
        /// </summary>
        private void m_mthRegister(Control p_ctlContainer)
        {
            foreach (Control c in p_ctlContainer.Controls)
            {
                if (c.GetType().Name == "CheckBox")
                    ((CheckBox)c).CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                else if (c.Controls.Count > 0) m_mthRegister(c);
            }

        }


        private void m_mthInitView()
        {
            // Null or empty input leaves every box unticked.
            if (string.IsNullOrEmpty(m_strHDCHDanger)) return;
            // Entries are compared whole against AccessibleDescription. An entry with no matching
            // box is silently skipped.
            string[] arrText = m_strHDCHDanger.Split(';');
            int arrTextLength = arrText.Length;
            for (int i = 0; i < arrTextLength; i++)
            {
                bool blnFindPanel = false;
                string strcboCheckBoxText = arrText[i];
                foreach (TabPage tabPage in m_tbcControl.TabPages)
                {
                    // Only panels placed directly on a tab page, or directly inside a group box on
                    // it, are searched; check boxes elsewhere are never matched.
                    foreach (Control ctl in tabPage.Controls)
                    {
                        string strControlTypeName = ctl.GetType().Name;
                        if (strControlTypeName == "Panel")
                        {
                            blnFindPanel = m_blnSetToPanel((Panel)ctl, strcboCheckBoxText);
                            if (blnFindPanel) { break; }
                        }
                        else if (strControlTypeName == "GroupBox")
                        {
                            foreach (Control groupBoxContainerControl in ctl.Controls)
                            {
                                if (groupBoxContainerControl.GetType().Name == "Panel")
                                {
                                    blnFindPanel = m_blnSetToPanel((Panel)groupBoxContainerControl, strcboCheckBoxText);
                                    if (blnFindPanel) { break; }
                                }
                            }
                        }
                    }
                    if (blnFindPanel) { break; }
                }
            }
        }

        /// <summary>
        /// Returns whatever the constructor received until Save recomputes it.
        /// </summary>
        public string m_StrHDCHDanger
        {
            get { return this.m_strHDCHDanger; }
        }
        public int m_IntHDCGraded
        {
            get { return this.m_intHDCGraded; }
        }
        /// <summary>
        /// The Save button also carries DialogResult.OK, so this handler recomputes the values
        /// before the dialog closes for the caller.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_mthSetAll();
        }

        private void m_mthSetAll()
        {
            StringBuilder sbr = new StringBuilder();
            int intGradeSum = 0;
            foreach (TabPage tabpage in m_tbcControl.TabPages)
            {
                foreach (Control ctl in tabpage.Controls)
                {
                    // Reset for each control so a non-panel control contributes nothing.
                    string strText = string.Empty;
                    int intGrade = 0;

                    string strControlTypeName = ctl.GetType().Name;
                    if (strControlTypeName == "Panel")
                    {
                        m_mthGetByPanel((Panel)ctl, out strText, out intGrade);
                        sbr.Append(strText);
                        intGradeSum += intGrade;
                    }
                    else if (strControlTypeName == "GroupBox")
                    {
                        foreach (Control groupBoxContainerControl in ctl.Controls)
                        {
                            if (groupBoxContainerControl.GetType().Name == "Panel")
                            {
                                m_mthGetByPanel((Panel)groupBoxContainerControl, out strText, out intGrade);
                                sbr.Append(strText);
                                intGradeSum += intGrade;
                            }
                        }
                    }
                }
            }
            // Each panel's text ends with ";", so dropping the last character removes only the
            // final separator. For example, ticking two boxes in panel111 and panel112 gives "A;B"
            // and a score of 5 + 10 = 15.
            if (sbr.Length > 0) this.m_strHDCHDanger = sbr.ToString(0, sbr.Length - 1);
            else this.m_strHDCHDanger = "";
            this.m_intHDCGraded = intGradeSum;
        }

        private bool m_blnSetToPanel(Panel p_pnlContainer, string p_strText)
        {
            foreach (Control ctl in p_pnlContainer.Controls)
            {
                if (ctl.GetType().Name == "CheckBox")
                {
                    // Only the first box in the panel with this description is ticked; the method
                    // reports that a match was found.
                    if (((CheckBox)ctl).AccessibleDescription == p_strText)
                    {
                        ((CheckBox)ctl).Checked = true;
                        return true;
                    }
                }
            }
            return false;
        }

        private void m_mthGetByPanel(Panel p_pnlContainer,out string p_strHDCHDanger,out int p_intHDCGraded)
        {
            StringBuilder sbr = new StringBuilder();
            int intGrade = 0;
            foreach(Control ctl in p_pnlContainer.Controls)
            {
                if(ctl.GetType().Name=="CheckBox")
                {
                    if (((CheckBox)ctl).Checked)
                    {
                        // The score comes from the containing panel's name, not from the check
                        // box. Every ticked box in the same panel adds the same amount.
                        intGrade += m_intGradeFromName(p_pnlContainer.Name);
                        sbr.Append(ctl.AccessibleDescription);
                        sbr.Append(";");
                    }
                }
            }
            p_strHDCHDanger = sbr.ToString();
            p_intHDCGraded = intGrade;
        }

        private int m_intGradeFromName(string p_strPanelName)
        {
            // Only eight-character names such as "panel112" are scored. Any other length, like
            // "panel1", scores 0.
            if (p_strPanelName.Length != 8) return 0;
            // The last character selects the column: '1' gives 5, '2' gives 10, '3' gives 20, and
            // anything else gives 0. For example, "panel353" ends in '3' and scores 20.
            char intGrade=p_strPanelName[7];
            if(intGrade=='1') return 5;
            else if(intGrade=='2') return 10;
            else if (intGrade == '3') return 20;
            else return 0;
            
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk=sender as CheckBox;
            if (chk != null)
            {
                // Info marks a ticked box and Control restores the default look. Unticking always
                // returns to Control.
                if (chk.Checked) chk.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Info);
                else chk.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                // These boxes have captions continued in separate labels, so the labels copy the
                // box's color to highlight the whole item together.
                switch (chk.Name)
                {
                    case "m_cboCheckBox42":
                        m_lblLabel42.BackColor = m_cboCheckBox42.BackColor;
                        m_lblLabel43.BackColor = m_cboCheckBox42.BackColor;
                        break;
                    case "m_cboCheckBox41":
                        m_lblLabel41.BackColor = m_cboCheckBox41.BackColor;
                        m_lblLabel44.BackColor = m_cboCheckBox41.BackColor;
                        break;
                    case "m_cboCheckBox1":
                        m_lblLabel1.BackColor = m_cboCheckBox1.BackColor;
                        break;
                    case "m_cboCheckBox4":
                        m_lblLabel4.BackColor = m_cboCheckBox4.BackColor;
                        m_lblLabel5.BackColor = m_cboCheckBox4.BackColor;
                        m_lblLabel6.BackColor = m_cboCheckBox4.BackColor;
                        break;
                    case "m_cboCheckBox2":
                        m_lblLabel16.BackColor = m_cboCheckBox2.BackColor;
                        break;
                    case "m_cboCheckBox9":
                        m_lblLabel34.BackColor = m_cboCheckBox9.BackColor;
                        break;
                    case "m_cboCheckBox11":
                        m_lblLabel35.BackColor = m_cboCheckBox11.BackColor;
                        break;
                    case "m_cboCheckBox13":
                        m_lblLabel10.BackColor = m_cboCheckBox13.BackColor;
                        break;
                    case "m_cboCheckBox20":
                        m_lblLabel11.BackColor = m_cboCheckBox20.BackColor;
                        break;
                    case "m_cboCheckBox19":
                        m_lblLabel12.BackColor = m_cboCheckBox19.BackColor;
                        break;
                    case "m_cboCheckBox27":
                        m_lblLabel15.BackColor = m_cboCheckBox27.BackColor;
                        break;
                    case "m_cboCheckBox40":
                        m_lblLabel31.BackColor = m_cboCheckBox40.BackColor;
                        m_lblLabel32.BackColor = m_cboCheckBox40.BackColor;
                        m_lblLabel33.BackColor = m_cboCheckBox40.BackColor;
                        break;
                    case "m_cboCheckBox45":
                        m_lblLabel27.BackColor = m_cboCheckBox45.BackColor;
                        break;
                }
               
            }
        }

        private void m_cmdReset_Click(object sender, EventArgs e)
        {
            m_mthReset(m_tbcControl);
        }
        /// <summary>
        /// Unticking raises CheckedChanged, which restores the default colors. The saved text and
        /// score are left as they were until the next Save.
        /// </summary>
        private void m_mthReset(Control p_ctlContainer)
        {
            foreach (Control c in p_ctlContainer.Controls)
            {
                if (c.GetType().Name == "CheckBox")
                    ((CheckBox)c).Checked = false;
                else if (c.Controls.Count > 0) m_mthReset(c);
            }
        }

    }
}
