/*
 * Lists the pathology applications found for one card number, shows the chosen one in detail, and
 * lets the user edit its specimen and clinical-history fields, save them and print the form. On
 * load, clsDataQuery fills dtApplyList, which is bound to the grid and also read by the detail
 * view, the data-insertion menu and the save. m_mthFillData copies one row into the controls and
 * remembers its id in strCurApplyID. Saving reads the editable controls into a clsGTPacsApply_VO,
 * sends it through clsDataQuery and, on success, writes the same values back into the matching
 * row. A context menu shared by the rich text boxes offers copy, paste, cut and undo, plus an
 * insertion submenu that is added after loading.
 */
using jalmeDor.Ris.ValueObject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// 病理检查申请单
    /// </summary>
    public class frmGTPACSApply : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        /// <summary>
        /// The rich text box the mouse last entered, set by txt_CASESUMMARY_VCHR_MouseEnter;
        /// m_mthInertText inserts patient text into this control.
        /// </summary>
        private System.Windows.Forms.Control m_ctlText = null;
        /// <summary>
        /// Card number passed to the constructor; it is shown in the caption and is the only key
        /// used to load the application list.
        /// </summary>
        private string m_strCardID = string.Empty;
        /// <summary>
        /// Rows returned by m_lngGetGTPacsApply_talrara. The grid is bound to this table,
        /// m_mthFillData searches it by applyid_int, and m_lngSave writes saved values back into
        /// it.
        /// </summary>
        private System.Data.DataTable dtApplyList;
        /// <summary>
        /// Id of the application currently shown. It starts empty, so the first real id always
        /// triggers a fill, and repeated clicks on the same row are skipped.
        /// </summary>
        private string strCurApplyID = "";
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        internal DataGridView dgvApplyList;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colITEMNAME;
        private DataGridViewTextBoxColumn colApplyID;
        private DataGridViewTextBoxColumn colSYSFROM;
        private DataGridViewTextBoxColumn colCHARGESTATUS;
        private DataGridViewTextBoxColumn colSTATUS;
        private Panel panel2;
        private Panel panel1;
        private GroupBox groupBox17;
        private Label label33;
        private CheckBox chk_HEPATITIS_INT;
        private Label label34;
        private CheckBox chk_TUBERCULOSIS_INT;
        private Label label35;
        private CheckBox chk_HIV_INT;
        private GroupBox groupBox15;
        private RichTextBox txt_PURPOSEANDREQUIREMENTS_VCHR;
        private GroupBox groupBox14;
        private RichTextBox txt_CLINICALDIAGNOSIS_VCHR;
        private GroupBox groupBox13;
        private RichTextBox txt_SURGICALFINDINGS_VCHR;
        private GroupBox groupBox12;
        private RichTextBox txt_CLINICALFINDINGS_VCHR;
        private GroupBox groupBox8;
        private GroupBox groupBox11;
        private RichTextBox txt_MEDICATIONHISTORY_VCHR;
        private GroupBox groupBox10;
        private RichTextBox txt_MENSTRUALHISTORY_VCHR;
        private GroupBox groupBox9;
        private RichTextBox txt_CHILDBEARINGHISTORY_VCHR;
        private GroupBox groupBox7;
        private RichTextBox txt_OLDNOANDDIAG_VCHR;
        private GroupBox groupBox6;
        private GroupBox groupBox16;
        private Label label11;
        private TextBox txt_BODYPARTS_VCHR;
        private TextBox txt_TESTSUBSTANCE_VCHR;
        private NumericUpDown txt_INVITROTIME_HOUR_INT;
        private NumericUpDown txt_INVITROTIME_MINUTE_INT;
        private Label label12;
        private Label label18;
        private Label label15;
        private Label label17;
        private Label label14;
        private Label label16;
        private Label label13;
        private NumericUpDown txt_FIXEDTIME_HOUR_INT;
        private NumericUpDown txt_FIXEDTIME_MINUTE_INT;
        private Label label21;
        private NumericUpDown txt_DELIVERYTIME_MINUTE_INT;
        private Label label20;
        private NumericUpDown txt_DELIVERYTIME_HOUR_INT;
        private Label label19;
        private GroupBox groupBox4;
        private Button btnPrint;
        private Button btnSave;
        private DateTimePicker dtp_SUBMISSIONDATE_DAT;
        private Label label24;
        private Label label23;
        private TextBox txt_DOCTORNAME_VCHR;
        private Label label22;
        private TextBox txt_RECEIVEDDATE_DAT;
        private GroupBox groupBox3;
        private Label label1;
        private TextBox txt_HOMEPHONE_VCHR;
        private TextBox txt_SEX_VCHR;
        private Label label10;
        private Label label2;
        private TextBox txt_APPLYID_INT;
        private TextBox txt_BEDNO_VCHR;
        private Label label3;
        private Label label25;
        private Label label9;
        private TextBox txt_AGE_VCHR;
        private TextBox txt_ITEMNAME_VCHR;
        private TextBox txt_CLINICNO_VCHR;
        private TextBox txt_NAME_VCHR;
        private Label label26;
        private Label label8;
        private Label label4;
        private TextBox txt_DEPARTMENT_VCHR;
        private TextBox txt_NATIVEPLACE_VCHR;
        private Label label7;
        private Label label5;
        private TextBox txt_HJALRIRIANAME_CHR;
        private TextBox txt_OCCUPATION_VCHR;
        private Label label6;
        private Label labLoading;
        private ComboBox cmb_qcfs_VCHR;
        private Label label28;
        private TextBox txt_jianshu_VCHR;
        private Label label27;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem m_mncCopy;
        private ToolStripMenuItem m_mncPaste;
        private ToolStripMenuItem m_mncCut;
        private ToolStripMenuItem m_mncCancel;
        private RichTextBox txt_CASESUMMARY_VCHR;

        /// <summary>
        /// Turning off AutoGenerateColumns means only the six designer columns appear, each filled
        /// through its DataPropertyName. Sorting is then disabled on every one of those columns.
        /// </summary>
        public frmGTPACSApply(string p_strCardID)
        {
            InitializeComponent();
            dgvApplyList.AutoGenerateColumns = false;
            foreach (DataGridViewColumn dgvcColumn in dgvApplyList.Columns)
            {
                dgvcColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            m_strCardID = p_strCardID;
            this.Text = this.Text + " --诊疗卡号:" + m_strCardID;
        }

        /// <summary>
        /// The form is disabled, then shown and repainted before the synchronous query, so the
        /// "loading" label is visible while the data is fetched. The form is enabled again once the
        /// grid is bound.
        /// </summary>
        private void frmGTPACSApply_Load(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Show();
            this.Update();
            clsDataQuery dqQuery = new clsDataQuery();
            dqQuery.m_lngGetGTPacsApply_talrara(m_strCardID, out dtApplyList);
            this.dgvApplyList.DataSource = dtApplyList;
            labLoading.Visible = false;
            this.Enabled = true;
            // With no rows, save and print are disabled and the method returns early. In that case
            // the data-insertion submenu is never added, so the context menu offers only copy,
            // paste, cut and undo.
            if (dtApplyList.Rows.Count == 0)
            {
                btnPrint.Enabled = btnSave.Enabled = false;
                System.Windows.Forms.MessageBox.Show("该病人目前没有病理申请单记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The first row is selected and shown by default. Its id comes from the colApplyID
            // cell, which is bound to APPLYID_INT.
            dgvApplyList.Rows[0].Selected = true;

            m_mthFillData(dgvApplyList.Rows[0].Cells["colApplyID"].Value.ToString());
            // Builds the insertion tree, a root with one "病人" node and six leaf items, then
            // attaches click handlers to the leaves. It is appended after the four edit commands
            // on the shared context menu.
            ToolStripMenuItem mniDataShare = new ToolStripMenuItem("直接数据嵌入");
            //------ 树形菜单
            s_mthInitDataShareItems(mniDataShare);
            //----- 关联事件处理程序---
            m_mthAssociateDataShareInvokingItemsEvent(mniDataShare);
            contextMenuStrip1.Items.Add(mniDataShare);
        }
        /// <summary>
        /// 初始化直接数据嵌入Menu演示代码。(清单项)
        /// </summary>
        public static void s_mthInitDataShareItems(ToolStripMenuItem p_mniDataShare)
        {
            //----- 一级菜单 -----
            p_mniDataShare.DropDownItems.AddRange(
                new ToolStripItem[]{ new ToolStripMenuItem("病人"),
                    new ToolStripSeparator()});
            //--病人-- 
            ((ToolStripMenuItem)p_mniDataShare.DropDownItems[0]).DropDownItems.AddRange(new ToolStripMenuItem[]{new ToolStripMenuItem("姓名"), 
                    new ToolStripMenuItem("性别"),new ToolStripMenuItem("年龄") ,new ToolStripMenuItem("籍贯"),new ToolStripMenuItem("地址"),new ToolStripMenuItem("科室")
            });
        }

        /// <summary>
        /// 关联数据嵌入菜单项处理程序
        /// </summary>
        /// <param name="p_mniRoot">根菜单项</param>
        private void m_mthAssociateDataShareInvokingItemsEvent(ToolStripMenuItem p_mniRoot)
        {
            // This recursion wires only leaf items. An item with children recurses into each child
            // that is a ToolStripMenuItem and returns, so separators are skipped. For example, the
            // root leads to "病人", whose six items each receive m_mthDataShareInvokingItemClick,
            // while the root and "病人" get no handler.
            if (p_mniRoot.DropDownItems.Count > 0)
            {
                //有子菜单项
                for (int intCounter = 0; intCounter < p_mniRoot.DropDownItems.Count; intCounter++)
                {
                    if (p_mniRoot.DropDownItems[intCounter] is ToolStripMenuItem)
                    {
                        m_mthAssociateDataShareInvokingItemsEvent((ToolStripMenuItem)p_mniRoot.DropDownItems[intCounter]);
                    }
                }//end for  
                return;
            }//end if

            p_mniRoot.Click += new EventHandler(m_mthDataShareInvokingItemClick);
        }

        /// <summary>
        /// 菜单项直接插入文本
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs基类</param>
        private void m_mthDataShareInvokingItemClick(object sender, EventArgs e)
        {
            // Forwards to m_mthDataShareInvokingItemClick2, where the menu text is mapped to a
            // column.
            m_mthDataShareInvokingItemClick2(sender, e);
        }
        /// <summary>
        /// 菜单项直接插入文本
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">EventArgs基类</param>
        private void m_mthDataShareInvokingItemClick2(object sender, EventArgs e)
        {
            if (this.dtApplyList == null && this.dtApplyList.Rows[0]["patientid_chr"].ToString() == "")
            {
                MessageBox.Show("请选择患者！");
                return;
            }
            // The clicked item's text selects the column, and the value is formatted into the
            // "[{0}--{1}]" template, e.g. the 年龄 item with an age of 45 gives "[年龄--45]". Values
            // are always read from the first row of dtApplyList, not from the application
            // currently displayed.
            string strText = "";
            string strShareType = "";
            string strShareMenuItem = "";
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                strShareType = ((ToolStripMenuItem)sender).OwnerItem.Text;
                strShareMenuItem = ((ToolStripMenuItem)sender).Text;
            }
            strText = "[{0}--{1}]";
            switch (strShareMenuItem)
            {
                #region 病人
                case "姓名":
                    strText = string.Format(strText, "姓名", this.dtApplyList.Rows[0]["name_vchr"].ToString());
                    break;
                case "性别":
                    strText = string.Format(strText, "性别", this.dtApplyList.Rows[0]["sex_vchr"].ToString());
                    break;
                case "年龄":
                    strText = string.Format(strText, "年龄", this.dtApplyList.Rows[0]["age_vchr"].ToString());
                    break;
                case "籍贯":
                    strText = string.Format(strText, "籍贯", this.dtApplyList.Rows[0]["nativeplace_vchr"].ToString());
                    break;
                case "地址":
                    strText = string.Format(strText, "地址", this.dtApplyList.Rows[0]["nowaddress"].ToString());
                    break;
                case "科室":
                    strText = string.Format(strText, "科室", this.dtApplyList.Rows[0]["department_vchr"].ToString());
                    break;
                #endregion
                default:
                    break;
            }
            m_mthInertText(strText);
        }
        private void m_mthInertText(string p_strText)
        {
            // The target is whichever rich text box the mouse last entered, not necessarily the
            // one with focus.
            System.Windows.Forms.RichTextBox txtSource = (m_ctlText as System.Windows.Forms.RichTextBox);
            // Text is inserted at the caret by rebuilding the Text string; any selected text is
            // kept, not replaced.
            txtSource.Text = txtSource.Text.Insert(txtSource.SelectionStart, p_strText);
        }
        #region GridView相关事件
        /// <summary>
        /// Clicks on the column header arrive with RowIndex -1 and are ignored.
        /// </summary>
        private void dgvApplyList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string strApplyID = dgvApplyList.Rows[e.RowIndex].Cells["colApplyID"].Value.ToString();
            m_mthFillData(strApplyID);
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// Shows one application. An id equal to strCurApplyID returns at once. An empty id clears
        /// every control. Any other id is looked up in dtApplyList.
        /// </summary>
        private void m_mthFillData(string p_strApplyID)
        {
            if (strCurApplyID.Equals(p_strApplyID))
                return;
            strCurApplyID = p_strApplyID;

            // Clearing resets text fields, puts the time spinners at 0, unchecks the infection
            // boxes, sets the submission picker to its fixed initial value and leaves the combo
            // with no selection.
            if (string.IsNullOrEmpty(p_strApplyID))
            {
                txt_NAME_VCHR.Text = "";
                txt_SEX_VCHR.Text = "";
                txt_AGE_VCHR.Text = "";
                txt_NATIVEPLACE_VCHR.Text = "";
                txt_OCCUPATION_VCHR.Text = "";
                txt_HOMEPHONE_VCHR.Text = "";
                txt_HJALRIRIANAME_CHR.Text = "";
                txt_DEPARTMENT_VCHR.Text = "";
                txt_CLINICNO_VCHR.Text = "";
                txt_BEDNO_VCHR.Text = "";
                txt_APPLYID_INT.Text = "";
                txt_ITEMNAME_VCHR.Text = "";
                txt_TESTSUBSTANCE_VCHR.Text = "";
                txt_BODYPARTS_VCHR.Text = "";
                txt_INVITROTIME_HOUR_INT.Value = 0;
                txt_INVITROTIME_MINUTE_INT.Value = 0;
                txt_FIXEDTIME_HOUR_INT.Value = 0;
                txt_FIXEDTIME_MINUTE_INT.Value = 0;
                txt_DELIVERYTIME_HOUR_INT.Value = 0;
                txt_DELIVERYTIME_MINUTE_INT.Value = 0;
                txt_CASESUMMARY_VCHR.Text = "";
                txt_OLDNOANDDIAG_VCHR.Text = "";
                txt_CHILDBEARINGHISTORY_VCHR.Text = "";
                txt_MENSTRUALHISTORY_VCHR.Text = "";
                txt_MEDICATIONHISTORY_VCHR.Text = "";
                txt_CLINICALFINDINGS_VCHR.Text = "";
                txt_SURGICALFINDINGS_VCHR.Text = "";
                txt_CLINICALDIAGNOSIS_VCHR.Text = "";
                txt_PURPOSEANDREQUIREMENTS_VCHR.Text = "";
                chk_HEPATITIS_INT.Checked = false;
                chk_TUBERCULOSIS_INT.Checked = false;
                chk_HIV_INT.Checked = false;
                txt_DOCTORNAME_VCHR.Text = "";
                dtp_SUBMISSIONDATE_DAT.Value = DateTime.Parse("1900-1-1 00:00:00");
                txt_RECEIVEDDATE_DAT.Text = "";
                txt_jianshu_VCHR.Text = "";
                cmb_qcfs_VCHR.SelectedIndex = -1;
                return;
            }

            // The filter is built by concatenating the id into an expression, e.g.
            // "applyid_int=1024". The id therefore has to be numeric text for DataTable.Select to
            // parse it.
            DataRow[] drFind = dtApplyList.Select("applyid_int=" + p_strApplyID);
            // When no row matches, the form is cleared through a recursive call. For example, with
            // id "7" and no match, strCurApplyID is already "7", so the call with "" is not
            // short-circuited and goes on to clear the controls.
            if (drFind.Length == 0)
            {
                m_mthFillData("");
                return;

            }

            DataRow dr = drFind[0];

            txt_NAME_VCHR.Text = m_strRowToString(dr["name_vchr"]);
            txt_SEX_VCHR.Text = m_strRowToString(dr["sex_vchr"]);
            txt_AGE_VCHR.Text = m_strRowToString(dr["age_vchr"]);
            txt_NATIVEPLACE_VCHR.Text = m_strRowToString(dr["nativeplace_vchr"]);
            txt_OCCUPATION_VCHR.Text = m_strRowToString(dr["occupation_vchr"]);
            txt_HOMEPHONE_VCHR.Text = m_strRowToString(dr["homephone_vchr"]);
            txt_HJALRIRIANAME_CHR.Text = m_strRowToString(dr["hjalririaname_chr"]);
            txt_DEPARTMENT_VCHR.Text = m_strRowToString(dr["department_vchr"]);
            txt_CLINICNO_VCHR.Text = m_strRowToString(dr["clinicno_vchr"]) == "" ? m_strRowToString(dr["bihno_vchr"]) : m_strRowToString(dr["cardno_vchr"]);
            txt_BEDNO_VCHR.Text = m_strRowToString(dr["bedno_vchr"]);
            txt_APPLYID_INT.Text = m_strRowToString(dr["applyid_int"]);
            txt_ITEMNAME_VCHR.Text = m_strRowToString(dr["itemname_vchr"]);
            txt_TESTSUBSTANCE_VCHR.Text = m_strRowToString(dr["testsubstance_vchr"]);
            txt_BODYPARTS_VCHR.Text = m_strRowToString(dr["bodyparts_vchr"]);
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
            // hour spinners allow 0–23 and the minute spinners 0–59, so stored values must stay
            // within those ranges. NULL becomes 0.
            txt_INVITROTIME_HOUR_INT.Value = m_intRowToInt(dr["invitrotime_hour_int"]);
            txt_INVITROTIME_MINUTE_INT.Value = m_intRowToInt(dr["invitrotime_minute_int"]);
            txt_FIXEDTIME_HOUR_INT.Value = m_intRowToInt(dr["fixedtime_hour_int"]);
            txt_FIXEDTIME_MINUTE_INT.Value = m_intRowToInt(dr["fixedtime_minute_int"]);
            txt_DELIVERYTIME_HOUR_INT.Value = m_intRowToInt(dr["deliverytime_hour_int"]);
            txt_DELIVERYTIME_MINUTE_INT.Value = m_intRowToInt(dr["deliverytime_minute_int"]);
            txt_CASESUMMARY_VCHR.Text = m_strRowToString(dr["casesummary_vchr"]);
            txt_OLDNOANDDIAG_VCHR.Text = m_strRowToString(dr["oldnoanddiag_vchr"]);
            txt_CHILDBEARINGHISTORY_VCHR.Text = m_strRowToString(dr["childbearinghistory_vchr"]);
            txt_MENSTRUALHISTORY_VCHR.Text = m_strRowToString(dr["menstrualhistory_vchr"]);
            txt_MEDICATIONHISTORY_VCHR.Text = m_strRowToString(dr["medicationhistory_vchr"]);
            txt_CLINICALFINDINGS_VCHR.Text = m_strRowToString(dr["clinicalfindings_vchr"]);
            txt_SURGICALFINDINGS_VCHR.Text = m_strRowToString(dr["surgicalfindings_vchr"]);
            txt_CLINICALDIAGNOSIS_VCHR.Text = m_strRowToString(dr["clinicaldiagnosis_vchr"]);
            txt_PURPOSEANDREQUIREMENTS_VCHR.Text = m_strRowToString(dr["purposeandrequirements_vchr"]);
            // A flag is checked only when the column text is exactly "1"; NULL, "0" or any other
            // value leaves it unchecked.
            chk_HEPATITIS_INT.Checked = m_strRowToString(dr["hepatitis_int"]) == "1";
            chk_TUBERCULOSIS_INT.Checked = m_strRowToString(dr["tuberculosis_int"]) == "1";
            chk_HIV_INT.Checked = m_strRowToString(dr["hiv_int"]) == "1";
            txt_DOCTORNAME_VCHR.Text = m_strRowToString(dr["doctorname_vchr"]);
            // A NULL submission date shows the current date and time. A NULL received date shows
            // an empty read-only text box, and any other value is formatted as "yyyy-MM-dd HH:mm".
            dtp_SUBMISSIONDATE_DAT.Value = dr["submissiondate_dat"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["submissiondate_dat"]);
            txt_RECEIVEDDATE_DAT.Text = dr["receiveddate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["receiveddate_dat"]).ToString("yyyy-MM-dd HH:mm");
            txt_jianshu_VCHR.Text = m_strRowToString(dr["jianshu_vchr"]);
            // Setting Text selects a matching list item if one exists; otherwise the value is
            // shown as typed text.
            cmb_qcfs_VCHR.Text = m_strRowToString(dr["qcfs_vchr"]);
        }

        /// <summary>
        /// Maps DBNull to an empty string and anything else to its ToString().
        /// </summary>
        private string m_strRowToString(object p_objValue)
        {
            return p_objValue == System.DBNull.Value ? "" : p_objValue.ToString();
        }
        /// <summary>
        /// Maps DBNull to 0 and anything else through Convert.ToInt32, which throws on text that is
        /// not numeric.
        /// </summary>
        private int m_intRowToInt(object p_objValue)
        {
            return p_objValue == System.DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }
        /// <summary>
        /// Maps DBNull to the same fixed date that m_mthFillData uses when clearing the picker.
        /// </summary>
        private DateTime m_datRowToDateTime(object p_objValue)
        {
            return p_objValue == System.DBNull.Value ? DateTime.Parse("1900-1-1 00:00:00") : Convert.ToDateTime(p_objValue);
        }

        #endregion
        #region 按钮事件

        /// <summary>
        /// m_lngSave returns 1 on success and -1 otherwise; the message shown follows that sign.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_lngSave() > 0)
            {
                MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Only fields the user can edit go into the value object: specimen, times, histories,
        /// findings, flags, submission date, 取材方式 and 件数. Patient details and the doctor name are
        /// read-only and are not sent.
        /// </summary>
        private long m_lngSave()
        {
            clsGTPacsApply_VO udtGTPacsApply_VO = new clsGTPacsApply_VO();

            // The application id is taken back from the read-only id box that m_mthFillData
            // filled.
            udtGTPacsApply_VO.intApplyid = int.Parse(txt_APPLYID_INT.Text);
            udtGTPacsApply_VO.strTestsubstance = txt_TESTSUBSTANCE_VCHR.Text.Trim();
            udtGTPacsApply_VO.strBodyparts = txt_BODYPARTS_VCHR.Text.Trim();
            udtGTPacsApply_VO.intInvitrotime_Hour = (int)txt_INVITROTIME_HOUR_INT.Value;
            udtGTPacsApply_VO.intInvitrotime_Minute = (int)txt_INVITROTIME_MINUTE_INT.Value;
            udtGTPacsApply_VO.intFixedtime_Hour = (int)txt_FIXEDTIME_HOUR_INT.Value;
            udtGTPacsApply_VO.intFixedtime_Minute = (int)txt_FIXEDTIME_MINUTE_INT.Value;
            udtGTPacsApply_VO.intDeliverytime_Hour = (int)txt_DELIVERYTIME_HOUR_INT.Value;
            udtGTPacsApply_VO.intDeliverytime_Minute = (int)txt_DELIVERYTIME_MINUTE_INT.Value;
            udtGTPacsApply_VO.strCasesummary = txt_CASESUMMARY_VCHR.Text.Trim();
            udtGTPacsApply_VO.strOldnoanddiag = txt_OLDNOANDDIAG_VCHR.Text.Trim();
            udtGTPacsApply_VO.strChildbearinghistory = txt_CHILDBEARINGHISTORY_VCHR.Text.Trim();
            udtGTPacsApply_VO.strMenstrualhistory = txt_MENSTRUALHISTORY_VCHR.Text.Trim();
            udtGTPacsApply_VO.strMedicationhistory = txt_MEDICATIONHISTORY_VCHR.Text.Trim();
            udtGTPacsApply_VO.strClinicalfindings = txt_CLINICALFINDINGS_VCHR.Text.Trim();
            udtGTPacsApply_VO.strSurgicalfindings = txt_SURGICALFINDINGS_VCHR.Text.Trim();
            udtGTPacsApply_VO.strClinicaldiagnosis = txt_CLINICALDIAGNOSIS_VCHR.Text.Trim();
            udtGTPacsApply_VO.strPurposeandrequirements = txt_PURPOSEANDREQUIREMENTS_VCHR.Text.Trim();
            udtGTPacsApply_VO.intHepatitis = chk_HEPATITIS_INT.Checked ? 1 : 0;
            udtGTPacsApply_VO.intTuberculosis = chk_TUBERCULOSIS_INT.Checked ? 1 : 0;
            udtGTPacsApply_VO.intHiv = chk_HIV_INT.Checked ? 1 : 0;
            udtGTPacsApply_VO.datSubmissiondate = dtp_SUBMISSIONDATE_DAT.Value;
            // A chosen list item is sent as is; otherwise whatever was typed into the combo is
            // sent.
            udtGTPacsApply_VO.strQcfs = cmb_qcfs_VCHR.SelectedIndex >= 0 ? cmb_qcfs_VCHR.SelectedItem.ToString() : cmb_qcfs_VCHR.Text.ToString();
            udtGTPacsApply_VO.strJianshu = txt_jianshu_VCHR.Text.Trim();
            clsDataQuery dqQuery = new clsDataQuery();
            // On success, the same values are copied into the cached row. Reselecting this
            // application, or showing another and coming back, then reflects the save without
            // another query, because m_mthFillData reads from dtApplyList.
            if (dqQuery.m_lngUpdateGTPacsApply_talrara(udtGTPacsApply_VO) > 0)
            {
                //同步修改本地数据
                DataRow[] drFind = dtApplyList.Select("applyid_int=" + udtGTPacsApply_VO.intApplyid.ToString());
                if (drFind.Length != 0)
                {
                    DataRow dr = drFind[0];
                    dr["testsubstance_vchr"] = udtGTPacsApply_VO.strTestsubstance;
                    dr["bodyparts_vchr"] = udtGTPacsApply_VO.strBodyparts;
                    dr["invitrotime_hour_int"] = udtGTPacsApply_VO.intInvitrotime_Hour;
                    dr["invitrotime_minute_int"] = udtGTPacsApply_VO.intInvitrotime_Minute;
                    dr["fixedtime_hour_int"] = udtGTPacsApply_VO.intFixedtime_Hour;
                    dr["fixedtime_minute_int"] = udtGTPacsApply_VO.intFixedtime_Minute;
                    dr["deliverytime_hour_int"] = udtGTPacsApply_VO.intDeliverytime_Hour;
                    dr["deliverytime_minute_int"] = udtGTPacsApply_VO.intDeliverytime_Minute;
                    dr["casesummary_vchr"] = udtGTPacsApply_VO.strCasesummary;
                    dr["oldnoanddiag_vchr"] = udtGTPacsApply_VO.strOldnoanddiag;
                    dr["childbearinghistory_vchr"] = udtGTPacsApply_VO.strChildbearinghistory;
                    dr["menstrualhistory_vchr"] = udtGTPacsApply_VO.strMenstrualhistory;
                    dr["medicationhistory_vchr"] = udtGTPacsApply_VO.strMedicationhistory;
                    dr["clinicalfindings_vchr"] = udtGTPacsApply_VO.strClinicalfindings;
                    dr["surgicalfindings_vchr"] = udtGTPacsApply_VO.strSurgicalfindings;
                    dr["clinicaldiagnosis_vchr"] = udtGTPacsApply_VO.strClinicaldiagnosis;
                    dr["purposeandrequirements_vchr"] = udtGTPacsApply_VO.strPurposeandrequirements;
                    dr["hepatitis_int"] = udtGTPacsApply_VO.intHepatitis;
                    dr["tuberculosis_int"] = udtGTPacsApply_VO.intTuberculosis;
                    dr["hiv_int"] = udtGTPacsApply_VO.intHiv;
                    dr["submissiondate_dat"] = udtGTPacsApply_VO.datSubmissiondate;
                    dr["qcfs_vchr"] = udtGTPacsApply_VO.strQcfs;
                    dr["jianshu_vchr"] = udtGTPacsApply_VO.strJianshu;
                }
                // Any positive result from the update is reported as 1, regardless of its actual
                // size.
                return 1;
            }

            return -1;
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Preview or print is chosen by the system setting keyed "6021" for the current
            // hjalriria. Exactly "1" previews; any other value prints directly.
            bool blnPreview = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("6021", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            m_mthPrint(blnPreview);
        }
        /// <summary>
        /// The report receives one parameter set, keyed "t_gtpacs_apply". It holds a single entry
        /// with the id text and DbType.String. The report name is fixed, and the flag chooses
        /// DoPreview or DoPrint.
        /// </summary>
        private void m_mthPrint(bool p_blnPreview)
        {
            Dictionary<string, Dictionary<string, object>[]> dicParameter = new Dictionary<string, Dictionary<string, object>[]>();
            //申请单表主键
            Dictionary<string, object>[] dicApply_VO = new Dictionary<string, object>[1];
            dicApply_VO[0] = new Dictionary<string, object>();
            dicApply_VO[0].Add("Value", this.txt_APPLYID_INT.Text);
            dicApply_VO[0].Add("DbType", DbType.String);
            dicParameter.Add("t_gtpacs_apply", dicApply_VO);

            talvaNex.PubReport report = new talvaNex.PubReport();
            report.ReportName = "Mt_Ris_Gui_frmGTPACSApply_3y";
            report.DicParameter = dicParameter;
            if (p_blnPreview)
            {
                report.DoPreview();
            }
            else
            {
                report.DoPrint();
            }
        }
        #endregion
        /// <summary>
        /// SourceControl is the control the menu was opened on. It is focused first so that the
        /// clipboard command acts on it. The cast assumes a RichTextBox, and contextMenuStrip1 is
        /// attached only to the nine rich text boxes.
        /// </summary>
        private void m_mncCopy_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.SourceControl.Select();
            ((RichTextBox)contextMenuStrip1.SourceControl).Copy();
        }

        /// <summary>
        /// Pastes the clipboard into the rich text box the menu was opened on, after focusing it.
        /// </summary>
        private void m_mncPaste_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.SourceControl.Select();
            ((RichTextBox)contextMenuStrip1.SourceControl).Paste();
        }

        /// <summary>
        /// Cuts the selection of the rich text box the menu was opened on, after focusing it.
        /// </summary>
        private void m_mncCut_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.SourceControl.Select();
            ((RichTextBox)contextMenuStrip1.SourceControl).Cut();
        }

        /// <summary>
        /// The "撤消" item performs RichTextBox.Undo on the box the menu was opened on.
        /// </summary>
        private void m_mncCancel_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.SourceControl.Select();
            ((RichTextBox)contextMenuStrip1.SourceControl).Undo();
        }

        /// <summary>
        /// This handler is shared by all nine rich text boxes, so whichever box the mouse last
        /// entered becomes the insertion target for the data menu.
        /// </summary>
        private void txt_CASESUMMARY_VCHR_MouseEnter(object sender, EventArgs e)
        {
            m_ctlText = sender as System.Windows.Forms.Control;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns contextMenuStrip1, then runs the base
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The application grid is docked at the top, 120 pixels high. Below it,
        /// panel2 holds the basic-information box at the top, the save/print bar at the bottom and
        /// the scrolling panel1 in between, whose group boxes stack downward through DockStyle.Top.
        /// Hour spinners are capped at 23 and minute spinners at 59, and the grid is read-only,
        /// single-select and full-row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBox1 = new GroupBox();
            labLoading = new Label();
            dgvApplyList = new DataGridView();
            colDate = new DataGridViewTextBoxColumn();
            colITEMNAME = new DataGridViewTextBoxColumn();
            colApplyID = new DataGridViewTextBoxColumn();
            colSYSFROM = new DataGridViewTextBoxColumn();
            colCHARGESTATUS = new DataGridViewTextBoxColumn();
            colSTATUS = new DataGridViewTextBoxColumn();
            panel2 = new Panel();
            panel1 = new Panel();
            groupBox17 = new GroupBox();
            label33 = new Label();
            chk_HEPATITIS_INT = new CheckBox();
            label34 = new Label();
            chk_TUBERCULOSIS_INT = new CheckBox();
            label35 = new Label();
            chk_HIV_INT = new CheckBox();
            groupBox15 = new GroupBox();
            txt_PURPOSEANDREQUIREMENTS_VCHR = new RichTextBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            m_mncCopy = new ToolStripMenuItem();
            m_mncPaste = new ToolStripMenuItem();
            m_mncCut = new ToolStripMenuItem();
            m_mncCancel = new ToolStripMenuItem();
            groupBox14 = new GroupBox();
            txt_CLINICALDIAGNOSIS_VCHR = new RichTextBox();
            groupBox13 = new GroupBox();
            txt_SURGICALFINDINGS_VCHR = new RichTextBox();
            groupBox12 = new GroupBox();
            txt_CLINICALFINDINGS_VCHR = new RichTextBox();
            groupBox8 = new GroupBox();
            groupBox11 = new GroupBox();
            txt_MEDICATIONHISTORY_VCHR = new RichTextBox();
            groupBox10 = new GroupBox();
            txt_MENSTRUALHISTORY_VCHR = new RichTextBox();
            groupBox9 = new GroupBox();
            txt_CHILDBEARINGHISTORY_VCHR = new RichTextBox();
            groupBox7 = new GroupBox();
            txt_OLDNOANDDIAG_VCHR = new RichTextBox();
            groupBox6 = new GroupBox();
            txt_CASESUMMARY_VCHR = new RichTextBox();
            groupBox16 = new GroupBox();
            cmb_qcfs_VCHR = new ComboBox();
            label28 = new Label();
            txt_jianshu_VCHR = new TextBox();
            label27 = new Label();
            label11 = new Label();
            txt_BODYPARTS_VCHR = new TextBox();
            txt_TESTSUBSTANCE_VCHR = new TextBox();
            txt_INVITROTIME_HOUR_INT = new NumericUpDown();
            txt_INVITROTIME_MINUTE_INT = new NumericUpDown();
            label12 = new Label();
            label18 = new Label();
            label15 = new Label();
            label17 = new Label();
            label14 = new Label();
            label16 = new Label();
            label13 = new Label();
            txt_FIXEDTIME_HOUR_INT = new NumericUpDown();
            txt_FIXEDTIME_MINUTE_INT = new NumericUpDown();
            label21 = new Label();
            txt_DELIVERYTIME_MINUTE_INT = new NumericUpDown();
            label20 = new Label();
            txt_DELIVERYTIME_HOUR_INT = new NumericUpDown();
            label19 = new Label();
            groupBox4 = new GroupBox();
            btnPrint = new Button();
            btnSave = new Button();
            dtp_SUBMISSIONDATE_DAT = new DateTimePicker();
            label24 = new Label();
            label23 = new Label();
            txt_DOCTORNAME_VCHR = new TextBox();
            label22 = new Label();
            txt_RECEIVEDDATE_DAT = new TextBox();
            groupBox3 = new GroupBox();
            label1 = new Label();
            txt_HOMEPHONE_VCHR = new TextBox();
            txt_SEX_VCHR = new TextBox();
            label10 = new Label();
            label2 = new Label();
            txt_APPLYID_INT = new TextBox();
            txt_BEDNO_VCHR = new TextBox();
            label3 = new Label();
            label25 = new Label();
            label9 = new Label();
            txt_AGE_VCHR = new TextBox();
            txt_ITEMNAME_VCHR = new TextBox();
            txt_CLINICNO_VCHR = new TextBox();
            txt_NAME_VCHR = new TextBox();
            label26 = new Label();
            label8 = new Label();
            label4 = new Label();
            txt_DEPARTMENT_VCHR = new TextBox();
            txt_NATIVEPLACE_VCHR = new TextBox();
            label7 = new Label();
            label5 = new Label();
            txt_HJALRIRIANAME_CHR = new TextBox();
            txt_OCCUPATION_VCHR = new TextBox();
            label6 = new Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvApplyList).BeginInit();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox15.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txt_INVITROTIME_HOUR_INT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txt_INVITROTIME_MINUTE_INT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txt_FIXEDTIME_HOUR_INT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txt_FIXEDTIME_MINUTE_INT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txt_DELIVERYTIME_MINUTE_INT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txt_DELIVERYTIME_HOUR_INT).BeginInit();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(labLoading);
            groupBox1.Controls.Add(dgvApplyList);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(975, 120);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "申请单列表";
            // 
            // labLoading
            // 
            labLoading.BackColor = Color.Lavender;
            labLoading.FlatStyle = FlatStyle.Popup;
            labLoading.ForeColor = Color.Red;
            labLoading.Location = new Point(397, 62);
            labLoading.Name = "labLoading";
            labLoading.Size = new Size(196, 34);
            labLoading.TabIndex = 1;
            labLoading.Text = "正在加载......";
            labLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvApplyList
            // 
            dgvApplyList.AllowUserToAddRows = false;
            dgvApplyList.AllowUserToDeleteRows = false;
            dgvApplyList.AllowUserToResizeRows = false;
            dgvApplyList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvApplyList.BackgroundColor = Color.White;
            dgvApplyList.BorderStyle = BorderStyle.Fixed3D;
            dgvApplyList.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dgvApplyList.ColumnHeadersHeight = 26;
            dgvApplyList.Columns.AddRange(new DataGridViewColumn[] { colDate, colITEMNAME, colApplyID, colSYSFROM, colCHARGESTATUS, colSTATUS });
            dgvApplyList.Dock = DockStyle.Fill;
            dgvApplyList.Location = new Point(3, 19);
            dgvApplyList.MultiSelect = false;
            dgvApplyList.Name = "dgvApplyList";
            dgvApplyList.ReadOnly = true;
            dgvApplyList.RowHeadersVisible = false;
            dgvApplyList.RowTemplate.Height = 23;
            dgvApplyList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvApplyList.Size = new Size(969, 98);
            dgvApplyList.TabIndex = 0;
            dgvApplyList.CellClick += dgvApplyList_CellClick;
            // 
            // colDate
            // 
            colDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colDate.DataPropertyName = "APPLYDATE";
            colDate.HeaderText = "时间";
            colDate.Name = "colDate";
            colDate.ReadOnly = true;
            // 
            // colITEMNAME
            // 
            colITEMNAME.DataPropertyName = "ITEMNAME_VCHR";
            colITEMNAME.HeaderText = "检查项目";
            colITEMNAME.Name = "colITEMNAME";
            colITEMNAME.ReadOnly = true;
            // 
            // colApplyID
            // 
            colApplyID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colApplyID.DataPropertyName = "APPLYID_INT";
            colApplyID.HeaderText = "申请单号";
            colApplyID.Name = "colApplyID";
            colApplyID.ReadOnly = true;
            // 
            // colSYSFROM
            // 
            colSYSFROM.DataPropertyName = "SYSFROM";
            colSYSFROM.HeaderText = "来源";
            colSYSFROM.Name = "colSYSFROM";
            colSYSFROM.ReadOnly = true;
            // 
            // colCHARGESTATUS
            // 
            colCHARGESTATUS.DataPropertyName = "CHARGESTATUS";
            colCHARGESTATUS.HeaderText = "收费状态";
            colCHARGESTATUS.Name = "colCHARGESTATUS";
            colCHARGESTATUS.ReadOnly = true;
            // 
            // colSTATUS
            // 
            colSTATUS.DataPropertyName = "applystatus";
            colSTATUS.HeaderText = "单据状态";
            colSTATUS.Name = "colSTATUS";
            colSTATUS.ReadOnly = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(panel1);
            panel2.Controls.Add(groupBox4);
            panel2.Controls.Add(groupBox3);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 120);
            panel2.Name = "panel2";
            panel2.Size = new Size(975, 514);
            panel2.TabIndex = 5;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(groupBox17);
            panel1.Controls.Add(groupBox15);
            panel1.Controls.Add(groupBox14);
            panel1.Controls.Add(groupBox13);
            panel1.Controls.Add(groupBox12);
            panel1.Controls.Add(groupBox8);
            panel1.Controls.Add(groupBox7);
            panel1.Controls.Add(groupBox6);
            panel1.Controls.Add(groupBox16);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 101);
            panel1.Name = "panel1";
            panel1.Size = new Size(975, 364);
            panel1.TabIndex = 46;
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(label33);
            groupBox17.Controls.Add(chk_HEPATITIS_INT);
            groupBox17.Controls.Add(label34);
            groupBox17.Controls.Add(chk_TUBERCULOSIS_INT);
            groupBox17.Controls.Add(label35);
            groupBox17.Controls.Add(chk_HIV_INT);
            groupBox17.Dock = DockStyle.Top;
            groupBox17.Location = new Point(0, 776);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(958, 54);
            groupBox17.TabIndex = 57;
            groupBox17.TabStop = false;
            groupBox17.Text = "传染性标本";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(11, 28);
            label33.Name = "label33";
            label33.Size = new Size(35, 14);
            label33.TabIndex = 47;
            label33.Text = "肝炎";
            // 
            // chk_HEPATITIS_INT
            // 
            chk_HEPATITIS_INT.AutoSize = true;
            chk_HEPATITIS_INT.Location = new Point(48, 28);
            chk_HEPATITIS_INT.Name = "chk_HEPATITIS_INT";
            chk_HEPATITIS_INT.Size = new Size(15, 14);
            chk_HEPATITIS_INT.TabIndex = 48;
            chk_HEPATITIS_INT.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(92, 27);
            label34.Name = "label34";
            label34.Size = new Size(35, 14);
            label34.TabIndex = 49;
            label34.Text = "结核";
            // 
            // chk_TUBERCULOSIS_INT
            // 
            chk_TUBERCULOSIS_INT.AutoSize = true;
            chk_TUBERCULOSIS_INT.Location = new Point(129, 28);
            chk_TUBERCULOSIS_INT.Name = "chk_TUBERCULOSIS_INT";
            chk_TUBERCULOSIS_INT.Size = new Size(15, 14);
            chk_TUBERCULOSIS_INT.TabIndex = 50;
            chk_TUBERCULOSIS_INT.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new Point(176, 27);
            label35.Name = "label35";
            label35.Size = new Size(28, 14);
            label35.TabIndex = 51;
            label35.Text = "HIV";
            // 
            // chk_HIV_INT
            // 
            chk_HIV_INT.AutoSize = true;
            chk_HIV_INT.Location = new Point(211, 28);
            chk_HIV_INT.Name = "chk_HIV_INT";
            chk_HIV_INT.Size = new Size(15, 14);
            chk_HIV_INT.TabIndex = 52;
            chk_HIV_INT.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(txt_PURPOSEANDREQUIREMENTS_VCHR);
            groupBox15.Dock = DockStyle.Top;
            groupBox15.Location = new Point(0, 702);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(958, 74);
            groupBox15.TabIndex = 54;
            groupBox15.TabStop = false;
            groupBox15.Text = "申请检验目的及要求";
            // 
            // txt_PURPOSEANDREQUIREMENTS_VCHR
            // 
            txt_PURPOSEANDREQUIREMENTS_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_PURPOSEANDREQUIREMENTS_VCHR.Dock = DockStyle.Fill;
            txt_PURPOSEANDREQUIREMENTS_VCHR.Location = new Point(3, 19);
            txt_PURPOSEANDREQUIREMENTS_VCHR.Name = "txt_PURPOSEANDREQUIREMENTS_VCHR";
            txt_PURPOSEANDREQUIREMENTS_VCHR.Size = new Size(952, 52);
            txt_PURPOSEANDREQUIREMENTS_VCHR.TabIndex = 34;
            txt_PURPOSEANDREQUIREMENTS_VCHR.Text = "";
            txt_PURPOSEANDREQUIREMENTS_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { m_mncCopy, m_mncPaste, m_mncCut, m_mncCancel });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(95, 92);
            // 
            // m_mncCopy
            // 
            m_mncCopy.Name = "m_mncCopy";
            m_mncCopy.Size = new Size(94, 22);
            m_mncCopy.Text = "复制";
            m_mncCopy.Click += m_mncCopy_Click;
            // 
            // m_mncPaste
            // 
            m_mncPaste.Name = "m_mncPaste";
            m_mncPaste.Size = new Size(94, 22);
            m_mncPaste.Text = "粘贴";
            m_mncPaste.Click += m_mncPaste_Click;
            // 
            // m_mncCut
            // 
            m_mncCut.Name = "m_mncCut";
            m_mncCut.Size = new Size(94, 22);
            m_mncCut.Text = "剪切";
            m_mncCut.Click += m_mncCut_Click;
            // 
            // m_mncCancel
            // 
            m_mncCancel.Name = "m_mncCancel";
            m_mncCancel.Size = new Size(94, 22);
            m_mncCancel.Text = "撤消";
            m_mncCancel.Click += m_mncCancel_Click;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(txt_CLINICALDIAGNOSIS_VCHR);
            groupBox14.Dock = DockStyle.Top;
            groupBox14.Location = new Point(0, 628);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(958, 74);
            groupBox14.TabIndex = 54;
            groupBox14.TabStop = false;
            groupBox14.Text = "临床诊断";
            // 
            // txt_CLINICALDIAGNOSIS_VCHR
            // 
            txt_CLINICALDIAGNOSIS_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_CLINICALDIAGNOSIS_VCHR.Dock = DockStyle.Fill;
            txt_CLINICALDIAGNOSIS_VCHR.Location = new Point(3, 19);
            txt_CLINICALDIAGNOSIS_VCHR.Name = "txt_CLINICALDIAGNOSIS_VCHR";
            txt_CLINICALDIAGNOSIS_VCHR.Size = new Size(952, 52);
            txt_CLINICALDIAGNOSIS_VCHR.TabIndex = 34;
            txt_CLINICALDIAGNOSIS_VCHR.Text = "";
            txt_CLINICALDIAGNOSIS_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(txt_SURGICALFINDINGS_VCHR);
            groupBox13.Dock = DockStyle.Top;
            groupBox13.Location = new Point(0, 554);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(958, 74);
            groupBox13.TabIndex = 54;
            groupBox13.TabStop = false;
            groupBox13.Text = "手术所见";
            // 
            // txt_SURGICALFINDINGS_VCHR
            // 
            txt_SURGICALFINDINGS_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_SURGICALFINDINGS_VCHR.Dock = DockStyle.Fill;
            txt_SURGICALFINDINGS_VCHR.Location = new Point(3, 19);
            txt_SURGICALFINDINGS_VCHR.Name = "txt_SURGICALFINDINGS_VCHR";
            txt_SURGICALFINDINGS_VCHR.Size = new Size(952, 52);
            txt_SURGICALFINDINGS_VCHR.TabIndex = 34;
            txt_SURGICALFINDINGS_VCHR.Text = "";
            txt_SURGICALFINDINGS_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(txt_CLINICALFINDINGS_VCHR);
            groupBox12.Dock = DockStyle.Top;
            groupBox12.Location = new Point(0, 480);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(958, 74);
            groupBox12.TabIndex = 54;
            groupBox12.TabStop = false;
            groupBox12.Text = "临床所见（包括检验及影像所见）";
            // 
            // txt_CLINICALFINDINGS_VCHR
            // 
            txt_CLINICALFINDINGS_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_CLINICALFINDINGS_VCHR.Dock = DockStyle.Fill;
            txt_CLINICALFINDINGS_VCHR.Location = new Point(3, 19);
            txt_CLINICALFINDINGS_VCHR.Name = "txt_CLINICALFINDINGS_VCHR";
            txt_CLINICALFINDINGS_VCHR.Size = new Size(952, 52);
            txt_CLINICALFINDINGS_VCHR.TabIndex = 34;
            txt_CLINICALFINDINGS_VCHR.Text = "";
            txt_CLINICALFINDINGS_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(groupBox11);
            groupBox8.Controls.Add(groupBox10);
            groupBox8.Controls.Add(groupBox9);
            groupBox8.Dock = DockStyle.Top;
            groupBox8.Location = new Point(0, 231);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(958, 249);
            groupBox8.TabIndex = 55;
            groupBox8.TabStop = false;
            groupBox8.Text = "妇产科病例:";
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(txt_MEDICATIONHISTORY_VCHR);
            groupBox11.Dock = DockStyle.Fill;
            groupBox11.Location = new Point(3, 170);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(952, 76);
            groupBox11.TabIndex = 38;
            groupBox11.TabStop = false;
            groupBox11.Text = "用药史";
            // 
            // txt_MEDICATIONHISTORY_VCHR
            // 
            txt_MEDICATIONHISTORY_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_MEDICATIONHISTORY_VCHR.Dock = DockStyle.Fill;
            txt_MEDICATIONHISTORY_VCHR.Location = new Point(3, 19);
            txt_MEDICATIONHISTORY_VCHR.Name = "txt_MEDICATIONHISTORY_VCHR";
            txt_MEDICATIONHISTORY_VCHR.Size = new Size(946, 54);
            txt_MEDICATIONHISTORY_VCHR.TabIndex = 36;
            txt_MEDICATIONHISTORY_VCHR.Text = "";
            txt_MEDICATIONHISTORY_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(txt_MENSTRUALHISTORY_VCHR);
            groupBox10.Dock = DockStyle.Top;
            groupBox10.Location = new Point(3, 92);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(952, 78);
            groupBox10.TabIndex = 37;
            groupBox10.TabStop = false;
            groupBox10.Text = "月经史";
            // 
            // txt_MENSTRUALHISTORY_VCHR
            // 
            txt_MENSTRUALHISTORY_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_MENSTRUALHISTORY_VCHR.Dock = DockStyle.Fill;
            txt_MENSTRUALHISTORY_VCHR.Location = new Point(3, 19);
            txt_MENSTRUALHISTORY_VCHR.Name = "txt_MENSTRUALHISTORY_VCHR";
            txt_MENSTRUALHISTORY_VCHR.Size = new Size(946, 56);
            txt_MENSTRUALHISTORY_VCHR.TabIndex = 36;
            txt_MENSTRUALHISTORY_VCHR.Text = "";
            txt_MENSTRUALHISTORY_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(txt_CHILDBEARINGHISTORY_VCHR);
            groupBox9.Dock = DockStyle.Top;
            groupBox9.Location = new Point(3, 19);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(952, 73);
            groupBox9.TabIndex = 0;
            groupBox9.TabStop = false;
            groupBox9.Text = "生育史";
            // 
            // txt_CHILDBEARINGHISTORY_VCHR
            // 
            txt_CHILDBEARINGHISTORY_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_CHILDBEARINGHISTORY_VCHR.Dock = DockStyle.Fill;
            txt_CHILDBEARINGHISTORY_VCHR.Location = new Point(3, 19);
            txt_CHILDBEARINGHISTORY_VCHR.Name = "txt_CHILDBEARINGHISTORY_VCHR";
            txt_CHILDBEARINGHISTORY_VCHR.Size = new Size(946, 51);
            txt_CHILDBEARINGHISTORY_VCHR.TabIndex = 36;
            txt_CHILDBEARINGHISTORY_VCHR.Text = "";
            txt_CHILDBEARINGHISTORY_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(txt_OLDNOANDDIAG_VCHR);
            groupBox7.Dock = DockStyle.Top;
            groupBox7.Location = new Point(0, 160);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(958, 71);
            groupBox7.TabIndex = 54;
            groupBox7.TabStop = false;
            groupBox7.Text = "旧病理号及诊断";
            // 
            // txt_OLDNOANDDIAG_VCHR
            // 
            txt_OLDNOANDDIAG_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_OLDNOANDDIAG_VCHR.Dock = DockStyle.Fill;
            txt_OLDNOANDDIAG_VCHR.Location = new Point(3, 19);
            txt_OLDNOANDDIAG_VCHR.Name = "txt_OLDNOANDDIAG_VCHR";
            txt_OLDNOANDDIAG_VCHR.Size = new Size(952, 49);
            txt_OLDNOANDDIAG_VCHR.TabIndex = 34;
            txt_OLDNOANDDIAG_VCHR.Text = "";
            txt_OLDNOANDDIAG_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(txt_CASESUMMARY_VCHR);
            groupBox6.Dock = DockStyle.Top;
            groupBox6.Location = new Point(0, 76);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(958, 84);
            groupBox6.TabIndex = 53;
            groupBox6.TabStop = false;
            groupBox6.Text = "病历撮要";
            // 
            // txt_CASESUMMARY_VCHR
            // 
            txt_CASESUMMARY_VCHR.ContextMenuStrip = contextMenuStrip1;
            txt_CASESUMMARY_VCHR.Dock = DockStyle.Fill;
            txt_CASESUMMARY_VCHR.Location = new Point(3, 19);
            txt_CASESUMMARY_VCHR.Name = "txt_CASESUMMARY_VCHR";
            txt_CASESUMMARY_VCHR.Size = new Size(952, 62);
            txt_CASESUMMARY_VCHR.TabIndex = 35;
            txt_CASESUMMARY_VCHR.Text = "";
            txt_CASESUMMARY_VCHR.MouseEnter += txt_CASESUMMARY_VCHR_MouseEnter;
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(cmb_qcfs_VCHR);
            groupBox16.Controls.Add(label28);
            groupBox16.Controls.Add(txt_jianshu_VCHR);
            groupBox16.Controls.Add(label27);
            groupBox16.Controls.Add(label11);
            groupBox16.Controls.Add(txt_BODYPARTS_VCHR);
            groupBox16.Controls.Add(txt_TESTSUBSTANCE_VCHR);
            groupBox16.Controls.Add(txt_INVITROTIME_HOUR_INT);
            groupBox16.Controls.Add(txt_INVITROTIME_MINUTE_INT);
            groupBox16.Controls.Add(label12);
            groupBox16.Controls.Add(label18);
            groupBox16.Controls.Add(label15);
            groupBox16.Controls.Add(label17);
            groupBox16.Controls.Add(label14);
            groupBox16.Controls.Add(label16);
            groupBox16.Controls.Add(label13);
            groupBox16.Controls.Add(txt_FIXEDTIME_HOUR_INT);
            groupBox16.Controls.Add(txt_FIXEDTIME_MINUTE_INT);
            groupBox16.Controls.Add(label21);
            groupBox16.Controls.Add(txt_DELIVERYTIME_MINUTE_INT);
            groupBox16.Controls.Add(label20);
            groupBox16.Controls.Add(txt_DELIVERYTIME_HOUR_INT);
            groupBox16.Controls.Add(label19);
            groupBox16.Dock = DockStyle.Top;
            groupBox16.Location = new Point(0, 0);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(958, 76);
            groupBox16.TabIndex = 56;
            groupBox16.TabStop = false;
            // 
            // cmb_qcfs_VCHR
            // 
            cmb_qcfs_VCHR.FormattingEnabled = true;
            cmb_qcfs_VCHR.Items.AddRange(new object[] { "穿刺", "手术切除", "内镜钳取" });
            cmb_qcfs_VCHR.Location = new Point(814, 47);
            cmb_qcfs_VCHR.Name = "cmb_qcfs_VCHR";
            cmb_qcfs_VCHR.Size = new Size(129, 22);
            cmb_qcfs_VCHR.TabIndex = 36;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new Point(749, 52);
            label28.Name = "label28";
            label28.Size = new Size(63, 14);
            label28.TabIndex = 35;
            label28.Text = "取材方式";
            // 
            // txt_jianshu_VCHR
            // 
            txt_jianshu_VCHR.Location = new Point(429, 16);
            txt_jianshu_VCHR.Name = "txt_jianshu_VCHR";
            txt_jianshu_VCHR.Size = new Size(83, 23);
            txt_jianshu_VCHR.TabIndex = 34;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(388, 20);
            label27.Name = "label27";
            label27.Size = new Size(35, 14);
            label27.TabIndex = 33;
            label27.Text = "件数";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(6, 19);
            label11.Name = "label11";
            label11.Size = new Size(63, 14);
            label11.TabIndex = 18;
            label11.Text = "标本名称";
            // 
            // txt_BODYPARTS_VCHR
            // 
            txt_BODYPARTS_VCHR.Location = new Point(634, 16);
            txt_BODYPARTS_VCHR.Name = "txt_BODYPARTS_VCHR";
            txt_BODYPARTS_VCHR.Size = new Size(309, 23);
            txt_BODYPARTS_VCHR.TabIndex = 20;
            // 
            // txt_TESTSUBSTANCE_VCHR
            // 
            txt_TESTSUBSTANCE_VCHR.Location = new Point(81, 16);
            txt_TESTSUBSTANCE_VCHR.Name = "txt_TESTSUBSTANCE_VCHR";
            txt_TESTSUBSTANCE_VCHR.Size = new Size(278, 23);
            txt_TESTSUBSTANCE_VCHR.TabIndex = 20;
            // 
            // txt_INVITROTIME_HOUR_INT
            // 
            txt_INVITROTIME_HOUR_INT.Location = new Point(101, 47);
            txt_INVITROTIME_HOUR_INT.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            txt_INVITROTIME_HOUR_INT.Name = "txt_INVITROTIME_HOUR_INT";
            txt_INVITROTIME_HOUR_INT.Size = new Size(45, 23);
            txt_INVITROTIME_HOUR_INT.TabIndex = 22;
            // 
            // txt_INVITROTIME_MINUTE_INT
            // 
            txt_INVITROTIME_MINUTE_INT.Location = new Point(179, 47);
            txt_INVITROTIME_MINUTE_INT.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            txt_INVITROTIME_MINUTE_INT.Name = "txt_INVITROTIME_MINUTE_INT";
            txt_INVITROTIME_MINUTE_INT.Size = new Size(45, 23);
            txt_INVITROTIME_MINUTE_INT.TabIndex = 22;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(565, 19);
            label12.Name = "label12";
            label12.Size = new Size(63, 14);
            label12.TabIndex = 18;
            label12.Text = "取材部位";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(284, 52);
            label18.Name = "label18";
            label18.Size = new Size(63, 14);
            label18.TabIndex = 23;
            label18.Text = "固定时间";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(228, 52);
            label15.Name = "label15";
            label15.Size = new Size(21, 14);
            label15.TabIndex = 18;
            label15.Text = "分";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(397, 52);
            label17.Name = "label17";
            label17.Size = new Size(21, 14);
            label17.TabIndex = 24;
            label17.Text = "时";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(152, 52);
            label14.Name = "label14";
            label14.Size = new Size(21, 14);
            label14.TabIndex = 18;
            label14.Text = "时";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(473, 52);
            label16.Name = "label16";
            label16.Size = new Size(21, 14);
            label16.TabIndex = 25;
            label16.Text = "分";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(6, 52);
            label13.Name = "label13";
            label13.Size = new Size(91, 14);
            label13.TabIndex = 18;
            label13.Text = "标本离体时间";
            // 
            // txt_FIXEDTIME_HOUR_INT
            // 
            txt_FIXEDTIME_HOUR_INT.Location = new Point(352, 47);
            txt_FIXEDTIME_HOUR_INT.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            txt_FIXEDTIME_HOUR_INT.Name = "txt_FIXEDTIME_HOUR_INT";
            txt_FIXEDTIME_HOUR_INT.Size = new Size(45, 23);
            txt_FIXEDTIME_HOUR_INT.TabIndex = 27;
            // 
            // txt_FIXEDTIME_MINUTE_INT
            // 
            txt_FIXEDTIME_MINUTE_INT.Location = new Point(424, 47);
            txt_FIXEDTIME_MINUTE_INT.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            txt_FIXEDTIME_MINUTE_INT.Name = "txt_FIXEDTIME_MINUTE_INT";
            txt_FIXEDTIME_MINUTE_INT.Size = new Size(45, 23);
            txt_FIXEDTIME_MINUTE_INT.TabIndex = 26;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(514, 52);
            label21.Name = "label21";
            label21.Size = new Size(63, 14);
            label21.TabIndex = 28;
            label21.Text = "送达时间";
            // 
            // txt_DELIVERYTIME_MINUTE_INT
            // 
            txt_DELIVERYTIME_MINUTE_INT.Location = new Point(663, 47);
            txt_DELIVERYTIME_MINUTE_INT.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            txt_DELIVERYTIME_MINUTE_INT.Name = "txt_DELIVERYTIME_MINUTE_INT";
            txt_DELIVERYTIME_MINUTE_INT.Size = new Size(45, 23);
            txt_DELIVERYTIME_MINUTE_INT.TabIndex = 31;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(636, 52);
            label20.Name = "label20";
            label20.Size = new Size(21, 14);
            label20.TabIndex = 29;
            label20.Text = "时";
            // 
            // txt_DELIVERYTIME_HOUR_INT
            // 
            txt_DELIVERYTIME_HOUR_INT.Location = new Point(591, 47);
            txt_DELIVERYTIME_HOUR_INT.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            txt_DELIVERYTIME_HOUR_INT.Name = "txt_DELIVERYTIME_HOUR_INT";
            txt_DELIVERYTIME_HOUR_INT.Size = new Size(45, 23);
            txt_DELIVERYTIME_HOUR_INT.TabIndex = 32;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(712, 52);
            label19.Name = "label19";
            label19.Size = new Size(21, 14);
            label19.TabIndex = 30;
            label19.Text = "分";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(btnPrint);
            groupBox4.Controls.Add(btnSave);
            groupBox4.Controls.Add(dtp_SUBMISSIONDATE_DAT);
            groupBox4.Controls.Add(label24);
            groupBox4.Controls.Add(label23);
            groupBox4.Controls.Add(txt_DOCTORNAME_VCHR);
            groupBox4.Controls.Add(label22);
            groupBox4.Controls.Add(txt_RECEIVEDDATE_DAT);
            groupBox4.Dock = DockStyle.Bottom;
            groupBox4.Location = new Point(0, 465);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(975, 49);
            groupBox4.TabIndex = 45;
            groupBox4.TabStop = false;
            // 
            // btnPrint
            // 
            btnPrint.Location = new Point(849, 11);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(94, 34);
            btnPrint.TabIndex = 14;
            btnPrint.Text = "打印(&P)";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(746, 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(94, 34);
            btnSave.TabIndex = 14;
            btnSave.Text = "保存(&S)";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // dtp_SUBMISSIONDATE_DAT
            // 
            dtp_SUBMISSIONDATE_DAT.Format = DateTimePickerFormat.Short;
            dtp_SUBMISSIONDATE_DAT.Location = new Point(310, 15);
            dtp_SUBMISSIONDATE_DAT.Name = "dtp_SUBMISSIONDATE_DAT";
            dtp_SUBMISSIONDATE_DAT.Size = new Size(117, 23);
            dtp_SUBMISSIONDATE_DAT.TabIndex = 7;
            dtp_SUBMISSIONDATE_DAT.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(453, 19);
            label24.Name = "label24";
            label24.Size = new Size(105, 14);
            label24.TabIndex = 6;
            label24.Text = "病理科收到日期";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(231, 19);
            label23.Name = "label23";
            label23.Size = new Size(63, 14);
            label23.TabIndex = 6;
            label23.Text = "送检日期";
            // 
            // txt_DOCTORNAME_VCHR
            // 
            txt_DOCTORNAME_VCHR.Location = new Point(107, 16);
            txt_DOCTORNAME_VCHR.Name = "txt_DOCTORNAME_VCHR";
            txt_DOCTORNAME_VCHR.ReadOnly = true;
            txt_DOCTORNAME_VCHR.Size = new Size(100, 23);
            txt_DOCTORNAME_VCHR.TabIndex = 5;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(14, 19);
            label22.Name = "label22";
            label22.Size = new Size(91, 14);
            label22.TabIndex = 4;
            label22.Text = "临床负责医生";
            // 
            // txt_RECEIVEDDATE_DAT
            // 
            txt_RECEIVEDDATE_DAT.Location = new Point(568, 15);
            txt_RECEIVEDDATE_DAT.Name = "txt_RECEIVEDDATE_DAT";
            txt_RECEIVEDDATE_DAT.ReadOnly = true;
            txt_RECEIVEDDATE_DAT.Size = new Size(140, 23);
            txt_RECEIVEDDATE_DAT.TabIndex = 13;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(txt_HOMEPHONE_VCHR);
            groupBox3.Controls.Add(txt_SEX_VCHR);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(txt_APPLYID_INT);
            groupBox3.Controls.Add(txt_BEDNO_VCHR);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(label25);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(txt_AGE_VCHR);
            groupBox3.Controls.Add(txt_ITEMNAME_VCHR);
            groupBox3.Controls.Add(txt_CLINICNO_VCHR);
            groupBox3.Controls.Add(txt_NAME_VCHR);
            groupBox3.Controls.Add(label26);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(txt_DEPARTMENT_VCHR);
            groupBox3.Controls.Add(txt_NATIVEPLACE_VCHR);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label5);
            groupBox3.Controls.Add(txt_HJALRIRIANAME_CHR);
            groupBox3.Controls.Add(txt_OCCUPATION_VCHR);
            groupBox3.Controls.Add(label6);
            groupBox3.Dock = DockStyle.Top;
            groupBox3.Location = new Point(0, 0);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(975, 101);
            groupBox3.TabIndex = 44;
            groupBox3.TabStop = false;
            groupBox3.Text = "基本信息";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 21);
            label1.Name = "label1";
            label1.Size = new Size(63, 14);
            label1.TabIndex = 0;
            label1.Text = "病者姓名";
            // 
            // txt_HOMEPHONE_VCHR
            // 
            txt_HOMEPHONE_VCHR.Location = new Point(827, 16);
            txt_HOMEPHONE_VCHR.Name = "txt_HOMEPHONE_VCHR";
            txt_HOMEPHONE_VCHR.ReadOnly = true;
            txt_HOMEPHONE_VCHR.Size = new Size(100, 23);
            txt_HOMEPHONE_VCHR.TabIndex = 19;
            // 
            // txt_SEX_VCHR
            // 
            txt_SEX_VCHR.Location = new Point(229, 16);
            txt_SEX_VCHR.Name = "txt_SEX_VCHR";
            txt_SEX_VCHR.ReadOnly = true;
            txt_SEX_VCHR.Size = new Size(58, 23);
            txt_SEX_VCHR.TabIndex = 3;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(786, 21);
            label10.Name = "label10";
            label10.Size = new Size(35, 14);
            label10.TabIndex = 18;
            label10.Text = "电话";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(190, 21);
            label2.Name = "label2";
            label2.Size = new Size(35, 14);
            label2.TabIndex = 2;
            label2.Text = "性别";
            // 
            // txt_APPLYID_INT
            // 
            txt_APPLYID_INT.Location = new Point(828, 44);
            txt_APPLYID_INT.Name = "txt_APPLYID_INT";
            txt_APPLYID_INT.ReadOnly = true;
            txt_APPLYID_INT.Size = new Size(100, 23);
            txt_APPLYID_INT.TabIndex = 17;
            // 
            // txt_BEDNO_VCHR
            // 
            txt_BEDNO_VCHR.Location = new Point(692, 44);
            txt_BEDNO_VCHR.Name = "txt_BEDNO_VCHR";
            txt_BEDNO_VCHR.ReadOnly = true;
            txt_BEDNO_VCHR.Size = new Size(62, 23);
            txt_BEDNO_VCHR.TabIndex = 17;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(301, 21);
            label3.Name = "label3";
            label3.Size = new Size(35, 14);
            label3.TabIndex = 4;
            label3.Text = "年龄";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(761, 49);
            label25.Name = "label25";
            label25.Size = new Size(63, 14);
            label25.TabIndex = 16;
            label25.Text = "申请单号";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(639, 49);
            label9.Name = "label9";
            label9.Size = new Size(49, 14);
            label9.TabIndex = 16;
            label9.Text = "病床号";
            // 
            // txt_AGE_VCHR
            // 
            txt_AGE_VCHR.Location = new Point(345, 16);
            txt_AGE_VCHR.Name = "txt_AGE_VCHR";
            txt_AGE_VCHR.ReadOnly = true;
            txt_AGE_VCHR.Size = new Size(59, 23);
            txt_AGE_VCHR.TabIndex = 5;
            // 
            // txt_ITEMNAME_VCHR
            // 
            txt_ITEMNAME_VCHR.Location = new Point(81, 72);
            txt_ITEMNAME_VCHR.Name = "txt_ITEMNAME_VCHR";
            txt_ITEMNAME_VCHR.ReadOnly = true;
            txt_ITEMNAME_VCHR.Size = new Size(297, 23);
            txt_ITEMNAME_VCHR.TabIndex = 15;
            // 
            // txt_CLINICNO_VCHR
            // 
            txt_CLINICNO_VCHR.Location = new Point(480, 44);
            txt_CLINICNO_VCHR.Name = "txt_CLINICNO_VCHR";
            txt_CLINICNO_VCHR.ReadOnly = true;
            txt_CLINICNO_VCHR.Size = new Size(155, 23);
            txt_CLINICNO_VCHR.TabIndex = 15;
            // 
            // txt_NAME_VCHR
            // 
            txt_NAME_VCHR.Location = new Point(81, 16);
            txt_NAME_VCHR.Name = "txt_NAME_VCHR";
            txt_NAME_VCHR.ReadOnly = true;
            txt_NAME_VCHR.Size = new Size(100, 23);
            txt_NAME_VCHR.TabIndex = 1;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(9, 75);
            label26.Name = "label26";
            label26.Size = new Size(63, 14);
            label26.TabIndex = 14;
            label26.Text = "检查项目";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(388, 49);
            label8.Name = "label8";
            label8.Size = new Size(84, 14);
            label8.TabIndex = 14;
            label8.Text = "门诊/住院号";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(413, 21);
            label4.Name = "label4";
            label4.Size = new Size(35, 14);
            label4.TabIndex = 6;
            label4.Text = "籍贯";
            // 
            // txt_DEPARTMENT_VCHR
            // 
            txt_DEPARTMENT_VCHR.Location = new Point(229, 44);
            txt_DEPARTMENT_VCHR.Name = "txt_DEPARTMENT_VCHR";
            txt_DEPARTMENT_VCHR.ReadOnly = true;
            txt_DEPARTMENT_VCHR.Size = new Size(149, 23);
            txt_DEPARTMENT_VCHR.TabIndex = 13;
            // 
            // txt_NATIVEPLACE_VCHR
            // 
            txt_NATIVEPLACE_VCHR.Location = new Point(457, 16);
            txt_NATIVEPLACE_VCHR.Name = "txt_NATIVEPLACE_VCHR";
            txt_NATIVEPLACE_VCHR.ReadOnly = true;
            txt_NATIVEPLACE_VCHR.Size = new Size(100, 23);
            txt_NATIVEPLACE_VCHR.TabIndex = 7;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(188, 49);
            label7.Name = "label7";
            label7.Size = new Size(35, 14);
            label7.TabIndex = 12;
            label7.Text = "科别";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(566, 21);
            label5.Name = "label5";
            label5.Size = new Size(35, 14);
            label5.TabIndex = 8;
            label5.Text = "职业";
            // 
            // txt_HJALRIRIANAME_CHR
            // 
            txt_HJALRIRIANAME_CHR.Location = new Point(81, 44);
            txt_HJALRIRIANAME_CHR.Name = "txt_HJALRIRIANAME_CHR";
            txt_HJALRIRIANAME_CHR.ReadOnly = true;
            txt_HJALRIRIANAME_CHR.Size = new Size(100, 23);
            txt_HJALRIRIANAME_CHR.TabIndex = 11;
            // 
            // txt_OCCUPATION_VCHR
            // 
            txt_OCCUPATION_VCHR.Location = new Point(610, 16);
            txt_OCCUPATION_VCHR.Name = "txt_OCCUPATION_VCHR";
            txt_OCCUPATION_VCHR.ReadOnly = true;
            txt_OCCUPATION_VCHR.Size = new Size(164, 23);
            txt_OCCUPATION_VCHR.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(19, 49);
            label6.Name = "label6";
            label6.Size = new Size(35, 14);
            label6.TabIndex = 10;
            label6.Text = "医院";
            // 
            // frmGTPACSApply
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(975, 634);
            Controls.Add(panel2);
            Controls.Add(groupBox1);
            Font = new Font("宋体", 10.5F);
            Name = "frmGTPACSApply";
            StartPosition = FormStartPosition.CenterParent;
            Text = "病理检查申请单(高通)";
            Load += frmGTPACSApply_Load;
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvApplyList).EndInit();
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            groupBox15.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txt_INVITROTIME_HOUR_INT).EndInit();
            ((System.ComponentModel.ISupportInitialize)txt_INVITROTIME_MINUTE_INT).EndInit();
            ((System.ComponentModel.ISupportInitialize)txt_FIXEDTIME_HOUR_INT).EndInit();
            ((System.ComponentModel.ISupportInitialize)txt_FIXEDTIME_MINUTE_INT).EndInit();
            ((System.ComponentModel.ISupportInitialize)txt_DELIVERYTIME_MINUTE_INT).EndInit();
            ((System.ComponentModel.ISupportInitialize)txt_DELIVERYTIME_HOUR_INT).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
