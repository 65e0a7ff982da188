/*
 * Shows a small dialog that either collects a skin-preparation choice or records three yes/no
 * quality-control flags for one registration, depending on which panel the constructor enables.
 * Both constructors fill the radio buttons from a quality-control row whose columns
 * singledisease_int, networkreport and clinicalpathway_int hold "1" for yes. One constructor takes
 * that row from the caller, and the other loads it through clsDcl_InputOrder. The save button then
 * checks the enabled panel and closes the form once the input is accepted or the flags are stored.
 * The network-report group is shown only while single-disease is yes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ipd.Base.Gui.ReportForm;

namespace jalmeDor
{
    namespace Ipd.Doctor.Gui
    {
        public partial class frmPromptMessage : jalmeDor.Base.Gui.frmMDI_Child_Base
        {
            /// <summary>
            /// Registration key passed to both the quality-control load and the update call.
            /// </summary>
            private string m_strRegisterID;
            /// <summary>
            /// Set only by the DataTable constructor; the other constructor leaves it at 0. A value
            /// of 3 makes save write the flags even when the flags panel is disabled.
            /// </summary>
            private int m_intType;

            /// <summary>
            /// Reads row 0 without checking the row count, so dt must hold at least one row.
            /// </summary>
            public frmPromptMessage(int type ,string p_strRegisterID,DataTable dt)
            {
                InitializeComponent();
                m_intType = type;
                m_strRegisterID = p_strRegisterID;
                m_plNeworder.Enabled = true;
                m_plSkin.Enabled = false;
                // Checking the yes radio raises CheckedChanged, because InitializeComponent has
                // already wired the handler, so the network group is enabled and shown.
                if (dt.Rows[0]["singledisease_int"].ToString() == "1")
                {
                    m_rdbSingleDiseaseYes.Checked = true;
                    m_plnetworkreport.Visible = true; 
                    if (dt.Rows[0]["networkreport"].ToString() == "1")
                    {
                        m_rdbNetworkReportYes.Checked = true;
                    }
                    else
                    {
                        m_rdbNetworkReportNo.Checked = true;
                    }
                }
                else
                    m_rdbSingleDiseaseYes.Checked = false;
                // Any value other than "1", including an empty or DBNull value, counts as no.
                if (dt.Rows[0]["clinicalpathway_int"].ToString() == "1")
                {
                    m_rdbClinicalPathwayYes.Checked = true;
                }
                else m_rdbClinicalPathwayNo.Checked = true;
            }
            public frmPromptMessage(int type, string p_strRegisterID)
            {
                InitializeComponent();
                // Type 1 enables the flags panel; every other value enables the skin panel
                // instead, so only one of the two is ever active.
                if (type == 1)
                {
                    m_plNeworder.Enabled = true;
                    m_plSkin.Enabled = false;
                }
                else
                {
                    m_plSkin.Enabled = true;
                    m_plNeworder.Enabled = false;
                }
                m_strRegisterID = p_strRegisterID;
                // An empty key skips loading, which leaves the designer defaults of no on all
                // three groups.
                if (m_strRegisterID != "")
                {
                    DataTable m_dtb_Cp_QualityControl = null;
                    clsDcl_InputOrder objOpr = new clsDcl_InputOrder();
                    objOpr.m_lngDclGetQualityControlData(m_strRegisterID, out m_dtb_Cp_QualityControl);
                    objOpr.Dispose();
                    objOpr = null;
                    // The radios change only when a stored row exists; otherwise the defaults
                    // stay.
                    if (m_dtb_Cp_QualityControl.Rows.Count > 0)
                    {
                        if (m_dtb_Cp_QualityControl.Rows[0]["singledisease_int"].ToString() == "1")
                        {
                            m_rdbSingleDiseaseYes.Checked = true;
                            m_plnetworkreport.Visible = true; 
                            if (m_dtb_Cp_QualityControl.Rows[0]["networkreport"].ToString() == "1")
                            {
                                m_rdbNetworkReportYes.Checked = true;
                            }
                            else
                            {
                                m_rdbNetworkReportNo.Checked = true;
                            }
                        }
                        else
                        {
                            // Single-disease no also disables the network group and resets it to
                            // no, so a stale yes cannot be shown.
                            m_rdbSingleDiseaseYes.Checked = false;
                            m_plnetworkreport.Enabled = false;
                            m_rdbNetworkReportNo.Checked = true;
                        }
                        if (m_dtb_Cp_QualityControl.Rows[0]["clinicalpathway_int"].ToString() == "1")
                        {
                            m_rdbClinicalPathwayYes.Checked = true;
                        }
                        else m_rdbClinicalPathwayNo.Checked = true;
                    }
                }
            }

            /// <summary>
            /// Clears the text and then sends an Enter keystroke to the active control.
            /// </summary>
            private void m_txtPreopertiveHirRovl_DoubleClick(object sender, EventArgs e)
            {
                m_txtPreopertiveHirRovl.Text = "";
                System.Windows.Forms.SendKeys.Send("{ENTER}");
            }

            /// <summary>
            /// Fills lvwList with the skin-preparation entries returned for strFindCode. The id
            /// goes in the first column, the name goes in a subitem, and the whole DataRow goes in
            /// Tag for the select handler.
            /// </summary>
            private void m_txtPreopertiveHirRovl_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
            {
                DataTable m_dtbModHis = null;
                clsDcl_InputOrder objOpr = new clsDcl_InputOrder();
                objOpr.m_lngDclGetSkinPreparation(strFindCode, out m_dtbModHis);
                objOpr.Dispose();
                objOpr = null;
                // An empty result adds no items and shows an information prompt instead.
                if (m_dtbModHis.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dtbModHis.Rows.Count; i++)
                    {
                        ListViewItem m_lviModHis = lvwList.Items.Add(m_dtbModHis.Rows[i]["dictid_chr"].ToString());
                        m_lviModHis.SubItems.Add(m_dtbModHis.Rows[i]["dictname_vchr"].ToString());
                        m_lviModHis.Tag = m_dtbModHis.Rows[i];
                    }
                }
                else
                    MessageBox.Show("请确认意见维护好术前备皮信息。",
                        "系统提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

            }

            /// <summary>
            /// The columns are 60 and 130 wide, which is 190 in total, so they fit inside the
            /// 210-pixel list without a header row.
            /// </summary>
            private void m_txtPreopertiveHirRovl_m_evtInitListView(System.Windows.Forms.ListView lvwList)
            {

                lvwList.Columns.Add("编号", 60, System.Windows.Forms.HorizontalAlignment.Left);
                lvwList.Columns.Add("名称", 130, System.Windows.Forms.HorizontalAlignment.Left);
                lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
                lvwList.Width = 210;
            }

            /// <summary>
            /// Copies the name from SubItems[1] into the text box and the row from Tag into the
            /// text box's Tag; a null selection changes nothing.
            /// </summary>
            private void m_txtPreopertiveHirRovl_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
            {
                if (lviSelected != null)
                {
                    m_txtPreopertiveHirRovl.Text = lviSelected.SubItems[1].Text;
                    m_txtPreopertiveHirRovl.Tag = lviSelected.Tag;
                }
            }

            /// <summary>
            /// The two checks are separate ifs, so both can run on one click when both of their
            /// conditions hold.
            /// </summary>
            private void m_btnSave_Click(object sender, EventArgs e)
            {
                if (m_plSkin.Enabled)
                {
                    if (m_txtPreopertiveHirRovl.Text.Trim() != "")
                        this.Close();
                    else
                        MessageBox.Show("请选择备皮方式");
                }
                // Type 3 forces the flag update even when the skin panel is the enabled one.
                if (m_plNeworder.Enabled || m_intType==3)
                {
                    if (!m_rdbSingleDiseaseYes.Checked && !m_rdbSingleDiseaseNo.Checked)
                        MessageBox.Show("请勾选是否单病种管理病例");
                    else if (!m_rdbClinicalPathwayYes.Checked && !m_rdbClinicalPathwayNo.Checked)
                        MessageBox.Show("请勾选是否进入临床路径");
                    else
                    {
                        long m_lngResnInt = -1;
                        int m_intSingleDisease = 0;//单病种管理病例
                        int m_intClinicalPathway = 0;//临床路径
                        int m_intNetworkreport = 0;//网络病例报告
                        if (m_rdbSingleDiseaseYes.Checked)
                            m_intSingleDisease = 1;
                        if (m_rdbClinicalPathwayYes.Checked)
                            m_intClinicalPathway = 1;
                        if (m_rdbNetworkReportYes.Checked)
                            m_intNetworkreport = 1;
                        // The network flag is stored only alongside single-disease yes. For
                        // example, network yes left checked while single-disease is no is still
                        // saved as 0, 1 or 0, 0.
                        if (m_intSingleDisease == 0)
                            m_intNetworkreport = 0;
                        clsDcl_InputOrder objPubBa = new clsDcl_InputOrder();
                        m_lngResnInt = objPubBa.m_lngDclUpdateQualityControlInfo(m_strRegisterID, m_intSingleDisease, m_intClinicalPathway,m_intNetworkreport);
                        objPubBa.Dispose();
                        objPubBa = null;
                        // A result of 0 or below keeps the form open and shows no message.
                        if (m_lngResnInt > 0)
                            this.Close();
                    }                    
                }
            }

            /// <summary>
            /// Shared by both single-disease radios, so it runs on every change and toggles the
            /// network group's enabled state and visibility to match the yes radio.
            /// </summary>
            private void m_rdbSingleDiseaseYes_CheckedChanged(object sender, EventArgs e)
            {
                if (m_rdbSingleDiseaseYes.Checked)
                {
                    m_plnetworkreport.Enabled = true;
                    label4.Visible = true;
                    m_rdbNetworkReportYes.Visible = true;
                    m_rdbNetworkReportNo.Visible = true;
                    m_plnetworkreport.Visible = true; 
                }
                else
                {
                    m_plnetworkreport.Enabled = false;
                    m_plnetworkreport.Visible = false; 
                    label4.Visible = false;
                    m_rdbNetworkReportYes.Visible = false;
                    m_rdbNetworkReportNo.Visible = false;
                }
            }

        }
    }
}
