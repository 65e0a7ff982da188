/*
 * Lets the user map a chosen record form to a main table, a sub table, their validity and
 * record-time columns, and a list of element-to-column rows, then saves or deletes that mapping
 * through service proxies. The constructor fills both table pickers with the table list and fills
 * the form list on the left. Picking a form clears every input and reloads any saved mapping,
 * looked up by the key "DLL:namespace.class". Picking a table loads its columns into the pickers,
 * and the Main/Sub radio buttons decide which table's columns feed the element-column picker. Two
 * pieces of state are shared: m_txtRecordName.Tag carries the saved mapping's sequence number for
 * save and delete, and m_lsvForm.Tag holds the full form array that the search box filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 病历元素配置窗体
    /// </summary>
    public partial class frmEMRElementConfig : Form
    {
        /// <summary>
        /// Order matters: controls must exist before the list is made sortable and the pickers are
        /// bound. The right-hand panel stays disabled until a form is selected in
        /// m_lsvForm_SelectedIndexChanged.
        /// </summary>
        public frmEMRElementConfig()
        {
            InitializeComponent();
            MdiParent = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_frmMDIParent;
            clsSortTool v_clsSortTool = new clsSortTool();
            v_clsSortTool.m_mthSetListViewSortable(m_lsvForm);
            m_mthInitDBTables();
            m_mthGetAllModle();
            m_pnlColumn.Enabled = false;
        }

        #region DB

        /// <summary>
        /// Fetches the table list once and binds the same DataTable to both the main-table and
        /// sub-table pickers. A null or empty result leaves both pickers unbound.
        /// </summary>
        internal void m_mthInitDBTables()
        {
            Inf_clsEMRElementConfigSvc v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
            DataTable v_dbtbTable = null;
            // The two leading arguments, a global id and a value read by s_strReadSecurityString,
            // are passed the same way in every column-list call in this form.
            Int64 v_intInvoke = v_clsEMRElementConfigSvc.m_lngGetTableList(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                Pub.CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", default(Pub.CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType)),
                ref v_dbtbTable);
            v_clsEMRElementConfigSvc = null;
            if (v_dbtbTable != null && v_dbtbTable.Rows.Count > 0)
            {
                // Only the captions change, not the column names. A returned table without a
                // "name" or "comment" column would throw a NullReferenceException on these lines.
                v_dbtbTable.Columns["name"].Caption = "表名";
                v_dbtbTable.Columns["comment"].Caption = "描述";
                m_txtMainTable.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);             
                m_txtSubTable.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
            }
        }
        private void frmEMRElementConfig_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Loads the chosen main table's columns into the record-time picker and the main-table
        /// validity picker. The element-column picker gets them only when Main is checked and the
        /// table is not "inpatmedrec". The branch below then either applies the "inpatmedrec"
        /// presets or unlocks the radio buttons.
        /// </summary>
        private void m_txtMainTable_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            Inf_clsEMRElementConfigSvc v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
            DataTable v_dbtbTable = null;
            Int64 v_intInvoke = v_clsEMRElementConfigSvc.m_lngGetColumnList(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                Pub.CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", default(Pub.CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType)),
                m_txtMainTable.Text, ref v_dbtbTable);
            if (v_dbtbTable != null && v_dbtbTable.Rows.Count > 0)
            {
                v_dbtbTable.Columns["name"].Caption = "列名";
                v_dbtbTable.Columns["comment"].Caption = "描述";
                m_txtTimeName.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                m_txtMainTableValid.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                if (m_rdbMain.Checked)
                {
                    // The comparison ignores case through ToLower, so "InpatMedRec" also skips
                    // this binding. For that table the element columns come from the control list
                    // loaded further down instead.
                    if(m_txtMainTable.Text.ToLower()!="inpatmedrec")
                    {
                        m_txtElementColumn.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                    }
                }
            }
            // For "inpatmedrec" the filter field appears and elements are forced onto the sub
            // table. The code presets validity column STATUS, time column RECORDDATE, main
            // validity sign "0" and sub table INPATMEDREC_ITEM.
            if (m_txtMainTable.Text.ToLower() == "inpatmedrec")
            {
                m_lblIMR.Visible = true;
                m_txtIMRFormName.Visible = true;
                // The radio buttons are disabled before Checked changes. Both CheckedChanged
                // handlers require Enabled, so they skip their column reload and cannot overwrite
                // the control list bound below.
                m_rdbMain.Enabled = false;
                m_rdbSub.Enabled = false;
                m_rdbMain.Checked = false;
                m_rdbSub.Checked = true;

                // The class name of the selected form becomes both the visible filter text and the
                // key for the control query.
                clsEmrFormInfo_VO v_selFormInfo = m_lsvForm.SelectedItems[0].Tag as clsEmrFormInfo_VO;
                if (v_selFormInfo != null)
                {
                    m_txtIMRFormName.Text = v_selFormInfo.m_StrFormClassName;
                }
                m_txtMainTableValid.m_mthSelectItem("STATUS");
                m_txtTimeName.m_mthSelectItem("RECORDDATE");
                m_txtValidSign_Main.Text = "0";
                m_txtSubTable.m_mthSelectItem("INPATMEDREC_ITEM");
                DataTable v_IMRControl = null;
                 // When rows come back, the "control_id"/"control_desc" table replaces whatever
                 // the element-column picker held.
                 v_intInvoke = v_clsEMRElementConfigSvc.m_lngGetIMRControl(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, v_selFormInfo.m_StrFormClassName, ref v_IMRControl);
                if (v_IMRControl != null && v_IMRControl.Rows.Count > 0)
                {
                    v_IMRControl.Columns["control_id"].Caption = "列名";
                    v_IMRControl.Columns["control_desc"].Caption = "描述";
                    m_txtElementColumn.m_mthBindingSource_DefinedAvgWitdth(v_IMRControl);
                }
            }
            else {
                m_lblIMR.Visible = false;
                m_txtIMRFormName.Visible = false;
                m_rdbMain.Enabled = true;
                m_rdbSub.Enabled = true;
             
            }
            v_clsEMRElementConfigSvc = null;
        }

        /// <summary>
        /// A sub table is accepted only after a main table has text; otherwise the picker is
        /// cleared and nothing is loaded. Its columns always go to the sub-table validity picker,
        /// and to the element-column picker only while Sub is checked.
        /// </summary>
        private void m_txtSubTable_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (string.IsNullOrEmpty(m_txtMainTable.Text))
            {
                MessageBox.Show("请先选择主表");
                m_txtSubTable.Clear();
                return;
            }
            Inf_clsEMRElementConfigSvc v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
            DataTable v_dbtbTable = null;
            Int64 v_intInvoke = v_clsEMRElementConfigSvc.m_lngGetColumnList(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                Pub.CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", default(Pub.CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType)),
                m_txtSubTable.Text, ref v_dbtbTable);
            v_clsEMRElementConfigSvc = null;
            if (v_dbtbTable != null && v_dbtbTable.Rows.Count > 0)
            {
                v_dbtbTable.Columns["name"].Caption = "列名";
                v_dbtbTable.Columns["comment"].Caption = "描述";
                m_txtSubTableValid.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                if (m_rdbSub.Checked)
                {
                    m_txtElementColumn.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                }
            }
        }

        /// <summary>
        /// Takes the second cell of the picked row, held in m_objTag, as the default element name,
        /// then moves focus to the Add button.
        /// </summary>
        private void m_txtElementColumn_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            m_txtElementName.Text = ((ListViewItem)m_txtElementColumn.m_objTag).SubItems[1].Text;
            m_cmdAddElement.Focus();
        }
        /// <summary>
        /// CheckedChanged fires on both the radio button being checked and the one being cleared;
        /// the Checked test makes only the newly checked one act. The Enabled test skips the reload
        /// while the buttons are locked for "inpatmedrec".
        /// </summary>
        private void m_rdbMain_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbMain.Checked&&m_rdbMain.Enabled)
            {
                // Without a selected main table there are no columns to show, so the
                // element-column picker keeps its previous binding.
                if (!string.IsNullOrEmpty(m_txtMainTable.StrItemId))
                {
                    Inf_clsEMRElementConfigSvc v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
                    DataTable v_dbtbTable = null;
                    Int64 v_intInvoke = v_clsEMRElementConfigSvc.m_lngGetColumnList(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        Pub.CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", default(Pub.CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType)),
                        m_txtMainTable.Text, ref v_dbtbTable);
                    v_clsEMRElementConfigSvc = null;
                    if (v_dbtbTable != null && v_dbtbTable.Rows.Count > 0)
                    {
                        v_dbtbTable.Columns["name"].Caption = "列名";
                        v_dbtbTable.Columns["comment"].Caption = "描述";
                        m_txtElementColumn.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of m_rdbMain_CheckedChanged: reloads the element-column picker from the sub
        /// table's columns, only when Sub is checked, enabled and has a selected table.
        /// </summary>
        private void m_rdbSub_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbSub.Checked&&m_rdbSub.Enabled)
            {
                if (!string.IsNullOrEmpty(m_txtSubTable.StrItemId))
                {
                    Inf_clsEMRElementConfigSvc v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
                    DataTable v_dbtbTable = null;
                    Int64 v_intInvoke = v_clsEMRElementConfigSvc.m_lngGetColumnList(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        Pub.CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", default(Pub.CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType)),
                        m_txtSubTable.Text, ref v_dbtbTable);
                    v_clsEMRElementConfigSvc = null;
                    if (v_dbtbTable != null && v_dbtbTable.Rows.Count > 0)
                    {
                        v_dbtbTable.Columns["name"].Caption = "列名";
                        v_dbtbTable.Columns["comment"].Caption = "描述";
                        m_txtElementColumn.m_mthBindingSource_DefinedAvgWitdth(v_dbtbTable);
                    }
                }
            }
        }
        /// <summary>
        /// Checks run in order, so the first missing table or field is the one reported. Rows are
        /// appended without checking for an existing row with the same column.
        /// </summary>
        private void m_cmdAddElement_Click(object sender, EventArgs e)
        {
            if (m_rdbMain.Checked && string.IsNullOrEmpty(m_txtMainTable.StrItemId))
            {
                MessageBox.Show("请先选择主表");
                return;
            }
            else if (m_rdbSub.Checked && string.IsNullOrEmpty(m_txtSubTable.StrItemId))
            {
                MessageBox.Show("请先选择子表");
                return;
            }
            else if (string.IsNullOrEmpty(m_txtElementName.Text) || string.IsNullOrEmpty(m_txtElementColumn.Text))
            {
                MessageBox.Show("请填写完整元素名称及对应字段");
                return;
            }
            // Each row has four cells: element name, column, owning table and a "√" must-fill mark
            // or an empty string. Save and delete read these cells back by index 0 to 3, so the
            // layout must stay in this order.
            ListViewItem v_lviItems = new ListViewItem(m_txtElementName.Text);
            v_lviItems.SubItems.Add(m_txtElementColumn.Text);
            if (m_rdbMain.Checked)
            {
                v_lviItems.SubItems.Add(m_txtMainTable.Text);
            }
            else
            {
                v_lviItems.SubItems.Add(m_txtSubTable.Text);
            }
            v_lviItems.SubItems.Add(m_chkMustHave.Checked?"√":string.Empty);
            m_lsvColumns.Items.Add(v_lviItems);
        }


        /// <summary>
        /// Checks run in this order: main table, sub table, main validity sign, sub validity sign,
        /// record name, time column, selected form. v_i only receives TryParse output. For example,
        /// a main sign of "1" passes and "a" fails; an empty sub sign is allowed but "a" is not.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Int32 v_i = 0;
            if (string.IsNullOrEmpty(m_txtMainTable.Text))
            {
                MessageBox.Show("请先选择主表");
                m_txtMainTable.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(m_txtSubTable.Text))
            {
                MessageBox.Show("请先选择子表");
                m_txtSubTable.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(m_txtValidSign_Main.Text) || !Int32.TryParse(m_txtValidSign_Main.Text, out v_i))
            {
                MessageBox.Show("主表有效标志必填且必须为数字");
                m_txtValidSign_Main.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(m_txtValidSigh_Sub.Text))
            {
                if (!Int32.TryParse(m_txtValidSigh_Sub.Text, out v_i))
                {
                    MessageBox.Show("子表有效标志必填且必须为数字");
                    m_txtValidSigh_Sub.Focus();
                    return;
                }
            }
            if (string.IsNullOrEmpty(m_txtRecordName.Text))
            {
                MessageBox.Show("病历名称不能为空");
                m_txtRecordName.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(m_txtTimeName.Text))
            {
                MessageBox.Show("主表记录时间字段不能为空");
                m_txtTimeName.Focus();
                return;
            }
            else if (m_lsvForm.SelectedItems.Count==0) {
                MessageBox.Show("请先选择一份病历");
                return;
            }
            clsEmrFormInfo_VO formInfo = m_lsvForm.SelectedItems[0].Tag as clsEmrFormInfo_VO;
            if (formInfo == null) {
                MessageBox.Show("请先选择一份病历");
                return;
            }
            clsElementDBRelationVO v_clsElementDBRelationVO = new clsElementDBRelationVO();
            // The sequence number is set only when a saved mapping was loaded into the Tag;
            // otherwise m_lngSEQ keeps the VO's default value.
            if(m_txtRecordName.Tag!=null)
            v_clsElementDBRelationVO.m_lngSEQ = Convert.ToInt64(m_txtRecordName.Tag);
          
            v_clsElementDBRelationVO.m_strRECORDTIME = m_txtTimeName.Text;
            v_clsElementDBRelationVO.m_strTABLENAME_MAIN = m_txtMainTable.Text;
            v_clsElementDBRelationVO.m_strTABLENAME_SUB = m_txtSubTable.Text;
            v_clsElementDBRelationVO.m_strMAINTABLEVALIDCOLUMN = m_txtMainTableValid.Text;
            v_clsElementDBRelationVO.m_strSUBTABLEVALIDCOLUMN = m_txtSubTableValid.Text;
            // The filter text is sent only while its field is visible. That happens for
            // "inpatmedrec" or when the loaded mapping already had a filter value.
            if (m_txtIMRFormName.Visible) {
                v_clsElementDBRelationVO.m_strIMRSPLIT=m_txtIMRFormName.Text;
            }
            v_clsElementDBRelationVO.m_strRECORDNAME = m_txtRecordName.Text;
            v_clsElementDBRelationVO.m_intVALIDSIGN_MAINTABLE = Convert.ToInt32(m_txtValidSign_Main.Text);
            // An empty sub validity sign is stored as null rather than 0.
            if (!string.IsNullOrEmpty(m_txtValidSigh_Sub.Text))
            {
                v_clsElementDBRelationVO.m_intVALIDSIGN_SUBTABLE = Convert.ToInt32(m_txtValidSigh_Sub.Text);
            }
            else {
                v_clsElementDBRelationVO.m_intVALIDSIGN_SUBTABLE = null;
            }
            // Builds the same key that m_lsvForm_SelectedIndexChanged uses to load a mapping. For
            // example, DLL "a.dll", namespace "N" and class "F" give "a.dll:N.F", so save and load
            // must build it identically.
            string oprateClassName = formInfo.m_StrDLLName + ":" + formInfo.m_StrFormnameSpace + "." + formInfo.m_StrFormClassName;
            v_clsElementDBRelationVO.m_strOPRACLASSNAME_VCHR = oprateClassName;

            // Row cells map back to sub records: a non-empty cell 3 ("√") becomes 1 and an empty
            // one becomes 0. With no rows, m_objSubArr is left unset.
            if (m_lsvColumns.Items.Count > 0)
            {
                v_clsElementDBRelationVO.m_objSubArr = new clsElementDBRelationVO_Sub[m_lsvColumns.Items.Count];
                for (int i = 0; i < m_lsvColumns.Items.Count; i++)
                {
                    v_clsElementDBRelationVO.m_objSubArr[i] = new clsElementDBRelationVO_Sub();
                    v_clsElementDBRelationVO.m_objSubArr[i].m_intESSENTIAL = string.IsNullOrEmpty(m_lsvColumns.Items[i].SubItems[3].Text) ? 0 : 1;
                    v_clsElementDBRelationVO.m_objSubArr[i].m_strBELONGTABLE = m_lsvColumns.Items[i].SubItems[2].Text;
                    v_clsElementDBRelationVO.m_objSubArr[i].m_strELEMENTCOLUMN = m_lsvColumns.Items[i].SubItems[1].Text;
                    v_clsElementDBRelationVO.m_objSubArr[i].m_strELEMENTNAME = m_lsvColumns.Items[i].SubItems[0].Text;

                }
            }

            Inf_clsEMRElementConfigSvc_Modify v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc_Modify>();
            // A positive return counts as success. Afterwards Main is re-checked only when
            // enabled, so an "inpatmedrec" mapping stays on Sub. Only the element inputs are
            // cleared; the table choices and rows stay on screen.
            Int64 v_intInvoke = v_clsEMRElementConfigSvc.m_lngSaveElementDBRelationData_SameMT(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,v_clsElementDBRelationVO);
            if (v_intInvoke > 0)
            {
                MessageBox.Show("保存成功");
                if (m_rdbMain.Enabled)
                    m_rdbMain.Checked = true;
                m_txtElementColumn.Clear();
                m_txtElementColumn.SetStrItemId = string.Empty;
                m_txtElementName.Clear();
                m_chkMustHave.Checked = false;
            }
            else {
                MessageBox.Show("保存失败"); 
            }
        }
        #endregion


        #region Modle

        /// <summary>
        /// Delegates filling m_lsvForm to the controller.
        /// </summary>
        void m_mthGetAllModle() {
            clsEmrModuleSettingController v_clsEmrModuleSettingController = new clsEmrModuleSettingController();
            v_clsEmrModuleSettingController.m_mthGetAllForm(m_lsvForm);
            v_clsEmrModuleSettingController = null;
        }

        /// <summary>
        /// Inputs are cleared first so no value from the previously selected form survives. With no
        /// selection, or a row whose Tag is not a form VO, the panel is disabled. The record name
        /// defaults to the form description and is replaced below when a saved mapping exists.
        /// </summary>
        private void m_lsvForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthClearInputInfo();
            if(m_lsvForm.SelectedItems.Count==0)
             {
                m_pnlColumn.Enabled = false;
                return;
            }
            clsEmrFormInfo_VO formInfo = m_lsvForm.SelectedItems[0].Tag as clsEmrFormInfo_VO;
            if (formInfo == null) {
                m_pnlColumn.Enabled = false;
                return;
            }
            m_txtRecordName.Text = formInfo.m_StrFormDesc;
            m_pnlColumn.Enabled = true;
            Inf_clsEMRElementConfigSvc v_Inf_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
            clsElementDBRelationVO v_clsElementDBRelationVO = null;
            string oprateClassName = formInfo.m_StrDLLName + ":" + formInfo.m_StrFormnameSpace + "." + formInfo.m_StrFormClassName;
            Int64 v_intInvoke=v_Inf_clsEMRElementConfigSvc.m_lngGetElementDBRelationDataByClassName(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
               oprateClassName, ref v_clsElementDBRelationVO);
            // No saved mapping means the form is edited from blank fields, and the Tag stays null
            // for save.
            if (v_clsElementDBRelationVO == null) {
                return;
            }
            // The sequence number kept here is read by the save and delete handlers.
            m_txtRecordName.Tag = v_clsElementDBRelationVO.m_lngSEQ;
            m_txtMainTable.m_mthSelectItem(v_clsElementDBRelationVO.m_strTABLENAME_MAIN);
            m_txtSubTable.m_mthSelectItem(v_clsElementDBRelationVO.m_strTABLENAME_SUB);
            m_txtMainTableValid.m_mthSelectItem(v_clsElementDBRelationVO.m_strMAINTABLEVALIDCOLUMN);
            m_txtSubTableValid.m_mthSelectItem(v_clsElementDBRelationVO.m_strSUBTABLEVALIDCOLUMN);
            m_txtValidSign_Main.Text = v_clsElementDBRelationVO.m_intVALIDSIGN_MAINTABLE.ToString();
            if (!string.IsNullOrEmpty(v_clsElementDBRelationVO.m_strIMRSPLIT))
            {
                m_txtIMRFormName.Text = v_clsElementDBRelationVO.m_strIMRSPLIT;
                m_txtIMRFormName.Visible = true;
                m_lblIMR.Visible = true;
            }
            // A null sub validity sign leaves the field empty, matching how the save handler
            // stores an empty sign.
            if (v_clsElementDBRelationVO.m_intVALIDSIGN_SUBTABLE != null)
            {
                m_txtValidSigh_Sub.Text = v_clsElementDBRelationVO.m_intVALIDSIGN_SUBTABLE.ToString();
            }
            m_txtRecordName.Text = v_clsElementDBRelationVO.m_strRECORDNAME;
            m_txtTimeName.m_mthSelectItem(v_clsElementDBRelationVO.m_strRECORDTIME);
            // Rows are rebuilt in the same four-cell layout the Add button uses, and each row's
            // Tag holds its sub record. The list capacity of 5 is only an initial size.
            if (v_clsElementDBRelationVO.m_objSubArr != null && v_clsElementDBRelationVO.m_objSubArr.Length > 0) {
                List<ListViewItem> lsvArr = new List<ListViewItem>(5);
                for (int i = 0; i < v_clsElementDBRelationVO.m_objSubArr.Length; i++)
                {
                    ListViewItem lsvTmp = new ListViewItem(v_clsElementDBRelationVO.m_objSubArr[i].m_strELEMENTNAME);
                    lsvTmp.SubItems.Add(v_clsElementDBRelationVO.m_objSubArr[i].m_strELEMENTCOLUMN);
                    lsvTmp.SubItems.Add(v_clsElementDBRelationVO.m_objSubArr[i].m_strBELONGTABLE);
                    lsvTmp.SubItems.Add(v_clsElementDBRelationVO.m_objSubArr[i].m_intESSENTIAL == 1?"√":string.Empty);
                    lsvTmp.Tag = v_clsElementDBRelationVO.m_objSubArr[i];
                    lsvArr.Add(lsvTmp);
                }
                m_lsvColumns.Items.AddRange(lsvArr.ToArray());
            }
       
        }
        /// <summary>
        /// Resets every input, the sequence Tag, the element rows and the filter field, and checks
        /// Main. The Enabled state of the radio buttons is not changed here; only
        /// m_txtMainTable_ItemSelectedChanged sets it.
        /// </summary>
        void m_mthClearInputInfo() {
            m_txtMainTable.Clear();
            m_txtMainTable.SetStrItemId = string.Empty;
            m_txtSubTable.Clear();
            m_txtSubTable.SetStrItemId = string.Empty;
            m_txtRecordName.Clear();
            m_txtRecordName.Tag = null;
            m_txtTimeName.Clear();
            m_txtValidSigh_Sub.Clear();
            m_txtValidSign_Main.Clear();
            m_lsvColumns.Items.Clear();
            m_rdbMain.Checked = true;
            m_txtElementColumn.Clear();
            m_txtElementColumn.SetStrItemId = string.Empty;
            m_txtElementName.Clear();
            m_chkMustHave.Checked = false;
            m_txtSubTableValid.Clear();
            m_txtSubTableValid.SetStrItemId = string.Empty;
            m_txtMainTableValid.Clear();
            m_txtMainTableValid.SetStrItemId = string.Empty;
            m_txtIMRFormName.Clear();
            m_txtIMRFormName.Visible = false;
            m_lblIMR.Visible = false;
        }

        #endregion

        /// <summary>
        /// Each selected row becomes a sub record tied to the main sequence from the Tag.
        /// Convert.ToInt64 of a null Tag gives 0. Rows leave the list only after the service
        /// returns a positive value, so a failed delete leaves the screen unchanged.
        /// </summary>
        private void m_tsmiDeleteColumn_Click(object sender, EventArgs e)
        {
            if (m_lsvColumns.SelectedItems.Count > 0) {
                List<clsElementDBRelationVO_Sub> arrSub = new List<clsElementDBRelationVO_Sub>();
                for (int i = 0; i < m_lsvColumns.SelectedItems.Count; i++)
                {
                    clsElementDBRelationVO_Sub tmpSub = new clsElementDBRelationVO_Sub();
                    tmpSub.m_lngSEQ_MAIN = Convert.ToInt64(m_txtRecordName.Tag);
                    tmpSub.m_intESSENTIAL = string.IsNullOrEmpty(m_lsvColumns.SelectedItems[i].SubItems[3].Text) ? 0 : 1;
                    tmpSub.m_strBELONGTABLE = m_lsvColumns.SelectedItems[i].SubItems[2].Text;
                    tmpSub.m_strELEMENTCOLUMN = m_lsvColumns.SelectedItems[i].SubItems[1].Text;
                    tmpSub.m_strELEMENTNAME = m_lsvColumns.SelectedItems[i].SubItems[0].Text;
                    arrSub.Add(tmpSub);
                }
                Inf_clsEMRElementConfigSvc_Modify v_clsEMRElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc_Modify>();
                Int64 v_intRet = v_clsEMRElementConfigSvc.m_lngDeleteElementDBRelationDetail(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                     arrSub.ToArray());
                if (v_intRet > 0)
                {
                    foreach (ListViewItem item in m_lsvColumns.SelectedItems)
                    {
                        m_lsvColumns.Items.Remove(item);
                    }
                    MessageBox.Show("删除成功");
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }

        /// <summary>
        /// The text is trimmed before filtering. A true result selects the first row, which fires
        /// SelectedIndexChanged and loads that form.
        /// </summary>
        private void m_txtFindForm_TextChanged(object sender, EventArgs e)
        {
            if (m_blnIsFindForm(m_txtFindForm.Text.Trim(), m_lsvForm))
                m_lsvForm.Items[0].Selected = true;
        }

        /// <summary>
        /// Filters the form array stored in the list's Tag by description. Empty text returns true
        /// and lists all forms again. Text with matches lists only the matches and returns true.
        /// Text with no match returns false and leaves the list as it was. Contains is
        /// case-sensitive: with "Admission note" and "Discharge note", "note" keeps both, "Adm"
        /// keeps one, and "adm" keeps none.
        /// </summary>
        internal bool m_blnIsFindForm(string p_strText, ListView p_lsvForm)
        {
            // BeginUpdate and EndUpdate bracket the rebuild with no early return between them, so
            // redraw is always resumed.
            p_lsvForm.BeginUpdate();
            clsEmrFormInfo_VO[] v_arrCells = (clsEmrFormInfo_VO[])p_lsvForm.Tag;
            bool v_blnResult = true;
            if (v_arrCells != null && !string.IsNullOrEmpty(p_strText))
            {
                v_blnResult = false;
                List<clsEmrFormInfo_VO> v_lstFormInfo = new List<clsEmrFormInfo_VO>(20);
                for (int i = 0; i < v_arrCells.Length; i++)
                    if (v_arrCells[i].m_StrFormDesc.Contains(p_strText))
                        v_lstFormInfo.Add(v_arrCells[i]);
                if (v_lstFormInfo.Count > 0)
                {
                    v_arrCells = v_lstFormInfo.ToArray();
                    v_blnResult = true;
                }
            }
            // A null Tag skips the rebuild but still returns true.
            if (v_arrCells != null && v_blnResult)
            {
                p_lsvForm.Items.Clear();
                for (int v_introw = 0; v_introw < v_arrCells.Length; v_introw++)
                {
                    // The first cell holds the form id in a zero-width column. The others show the
                    // description, the DLL, and "namespace.class:operation class.method". The Tag
                    // keeps the form VO that the other handlers read.
                    ListViewItem v_lsvItem = new ListViewItem(v_arrCells[v_introw].m_StrFormId);
                    v_lsvItem.SubItems.AddRange(new string[] { v_arrCells[v_introw].m_StrFormDesc,
                v_arrCells[v_introw].m_StrDLLName,
                v_arrCells[v_introw].m_StrFormnameSpace+"."+v_arrCells[v_introw].m_StrFormClassName+":"+
                v_arrCells[v_introw].m_StrOpraClassName+"."+v_arrCells[v_introw].m_StrOpraMethodName});
                    v_lsvItem.Tag = v_arrCells[v_introw];
                    p_lsvForm.Items.Add(v_lsvItem);
                }
            }
            p_lsvForm.EndUpdate();
            return v_blnResult;
        }
    }
}
