/*
 * Records clinical-path variations for one registration and one path. On load it fills the node,
 * effect and reason choices and the list of saved variations from a support service. Save turns
 * each checked reason and each filled "other" box into one variation object, sends them all to the
 * required service, and mirrors each one as a new row in lsvVariation. Delete sends the checked
 * rows of that list through the same service call and removes them on screen only after a
 * non-negative result. The four public fields set by the constructor are shared by loading,
 * saving, deleting and exporting, so they must be set before the Load event runs m_mthInit; export
 * writes a separate report table to Excel through COM interop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using Cp.Opr.Svc;
using jalmeDor;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmVariationEntry : Form
    {

        #region 字段

        /// <summary>
        /// Leaves both ids empty and binds no signature buttons, so m_mthInit returns at once and
        /// the form opens with empty choices unless the public fields are set before it is shown.
        /// </summary>
        public frmVariationEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bounds the node loop in m_mthInit: only the first m_intNowNode rows of the node table
        /// are offered in cboNode.
        /// </summary>
        public int m_intNowNode = 0;
        /// <summary>
        /// The current node as a 1-based position (0 means none preselected); m_mthInit selects
        /// index m_intNowNodeCusor - 1, and ExportToExcel passes it to the report service.
        /// </summary>
        public int m_intNowNodeCusor = 0;
        /// <summary>
        /// Both ids must be non-empty for m_mthInit to load anything; save and delete copy them
        /// into every variation object they send.
        /// </summary>
        public string m_strRegisterId = string.Empty;
        public string m_strCpId = string.Empty;

        #endregion

        #region 构造函数
        /// <summary>
        /// Main entry point: stores the registration id, path id, node count and 1-based current
        /// node that the rest of the form reads.
        /// </summary>
        public frmVariationEntry(string p_strRegisterId, string p_strCpId, int p_intNowNode, int p_intNowNodeCusor)
        {
            InitializeComponent();

            // Hooks the signature buttons to the read-only doctor and nurse text boxes through the
            // shared sign tool; the four arrays are given in matching order (nurse pair first,
            // doctor pair second), so any change must keep their positions aligned.
            clsEmrSignToolCollection colTool = new clsEmrSignToolCollection();
            colTool.m_mthBindEmployeeSign(
                new Control[] { m_cmdQCNurse, m_cmdDoctor }
                , new Control[] { txtQCNurse, txtDoctor }
                , new int[] { 2, 1 }
                , new bool[] { false, false });

            m_strRegisterId = p_strRegisterId;
            m_strCpId = p_strCpId;
            m_intNowNode = p_intNowNode;
            m_intNowNodeCusor = p_intNowNodeCusor;
        }
        #endregion 构造函数

        #region 事件响应

        private void frmVariationEntry_Load(object sender, System.EventArgs e)
        {
            // All data loading is deferred to Load, after the constructor has stored the ids that
            // m_mthInit checks.
            m_mthInit();
        }

        #endregion 事件响应

        #region 公用函数
        /// <summary>
        /// Fills the form from three service calls: path nodes into cboNode, effect names into
        /// cboEffect, reason types into lsvReason, and saved records into lsvVariation. Each
        /// section runs only when its table came back non-null with rows.
        /// </summary>
        public void m_mthInit()
        {
            // Without both ids no query can be made, so the form is left with its designer
            // defaults.
            if (m_strCpId == "" || m_strRegisterId == "")
            {
                return;
            }

            DataTable m_tabAllNode = null;
            DataTable m_tabCpChargedRecord = null;
            DataTable m_tabVariaType = null;
            DataTable m_tabCpVariaEffect = null;

            Inf_clsCpSupported_Svc m_svcCpRec = null;
            // If a call throws, the exception is swallowed; any table not yet filled stays null
            // and its section below is skipped.
            try
            {
                m_svcCpRec = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();

                // Each of the three calls also passes the same global m_strHJALRIRIAID_CHR value
                // taken from clsGlobalValueTool.
                m_svcCpRec.m_lngGetCpNodeInfo(m_strCpId, out m_tabAllNode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_svcCpRec.m_lngGetCpVariaRecord(m_strRegisterId, out m_tabCpChargedRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_svcCpRec.m_lngGetCpBasicInfoVaria(out m_tabVariaType, out m_tabCpVariaEffect, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
            }
            finally
            {
                m_svcCpRec = null;
            }

            if (m_tabAllNode != null && m_tabAllNode.Rows.Count > 0)
            {
                DataRow drCpKnowledge = null;

                // Lists only as many nodes as m_intNowNode, so with m_intNowNode = 3 the first
                // three rows of m_tabAllNode are offered.
                for (int i = 0; i < m_intNowNode; i++)
                {
                    drCpKnowledge = m_tabAllNode.Rows[i];
                    cboNode.Items.Add(drCpKnowledge["nodedec_vchr"].ToString());
                }

                // Converts the 1-based cursor to a combo index, so a cursor of 3 selects the third
                // node; 0 leaves nothing selected and Save will then ask for a node.
                if (m_intNowNodeCusor != 0)
                    cboNode.SelectedIndex = m_intNowNodeCusor - 1;
            }

            if (m_tabCpVariaEffect != null && m_tabCpVariaEffect.Rows.Count > 0)
            {
                int m_intCount = m_tabCpVariaEffect.Rows.Count;

                DataRow drCpVaria = null;
                // The service list replaces the three designer items; when the table is empty or
                // null the designer items stay.
                cboEffect.Items.Clear();

                for (int i = 0; i < m_intCount; i++)
                {
                    drCpVaria = m_tabCpVariaEffect.Rows[i];
                    cboEffect.Items.Add(drCpVaria["variaeffect_vchr"].ToString());
                }
            }

            if (m_tabVariaType != null && m_tabVariaType.Rows.Count > 0)
            {
                int m_intCount = m_tabVariaType.Rows.Count;

                DataRow drVariaKnowledge = null;

                for (int i = 0; i < m_intCount; i++)
                {
                    drVariaKnowledge = m_tabVariaType.Rows[i];

                    // Each reason row shows the type name in the first column and a class label in
                    // the second; btnSave_Click later reads only the first column as the saved
                    // variation type.
                    ListViewItem m_lsvVaria = new ListViewItem();

                    m_lsvVaria.SubItems[0].Text = drVariaKnowledge["variatypename_vchr"].ToString();
                    // Maps the stored class code 0 to 3 onto the A to D category labels; any other
                    // code gets an empty class cell.
                    switch (drVariaKnowledge["variatypeclass_int"].ToString())
                    {
                        case "0":
                            m_lsvVaria.SubItems.Add("A.病人／家属因素");
                            break;
                        case "1":
                            m_lsvVaria.SubItems.Add("B.医生／护士因素");
                            break;
                        case "2":
                            m_lsvVaria.SubItems.Add("C.系统因素");
                            break;
                        case "3":
                            m_lsvVaria.SubItems.Add("D.出院计划因素");
                            break;
                        default:
                            m_lsvVaria.SubItems.Add("");
                            break;
                    }

                    lsvReason.Items.Add(m_lsvVaria);
                }
            }

            if (m_tabCpChargedRecord != null && m_tabCpChargedRecord.Rows.Count > 0)
            {
                int m_intCount = m_tabCpChargedRecord.Rows.Count;

                DataRow drCpCharRec = null;

                for (int i = 0; i < m_intCount; i++)
                {
                    drCpCharRec = m_tabCpChargedRecord.Rows[i];
                    // Columns are added in the same order as lsvVariation's headers: node,
                    // direction, type, effect, time, measures, solution, doctor, nurse;
                    // button2_Click relies on node at column 0 and type at column 2.
                    ListViewItem m_lsvChargedRecord = new ListViewItem(drCpCharRec["cpnodename_vchr"].ToString());
                    // The stored direction is the index chosen in cboVariation at save time, whose
                    // items are 正 then 负, so "0" shows as 正 and "1" as 负.
                    if (drCpCharRec["v_direction_int"].ToString().Trim() == "1")
                    {
                        m_lsvChargedRecord.SubItems.Add("负");
                    }
                    if (drCpCharRec["v_direction_int"].ToString().Trim() == "0")
                    {
                        m_lsvChargedRecord.SubItems.Add("正");
                    }
                    if (drCpCharRec["v_direction_int"].ToString().Trim() == "")
                    {
                        m_lsvChargedRecord.SubItems.Add("");
                    }
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["variatype_vchr"].ToString());
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["variaeffect_vchr"].ToString());
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["v_date"].ToString());
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["v_measures_chr"].ToString());
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["v_txtsolve_chr"].ToString());
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["v_txtdoctor_chr"].ToString());
                    m_lsvChargedRecord.SubItems.Add(drCpCharRec["v_txtqcnurse_chr"].ToString());

                    lsvVariation.Items.Add(m_lsvChargedRecord);
                }
            }
        }
        #endregion 公用函数

        #region 按钮响应
        /// <summary>
        /// Validates the entry, builds one variation object per chosen reason, shows each as a new
        /// row, then saves them all in a single service call. Example: two checked reasons plus a
        /// filled B6 box produce three objects and three new rows sharing node, direction, effect,
        /// time, measures, solution and signatures.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The four checks run in order and stop at the first failure, focusing the control
            // that needs input.
            if (cboNode.Text == "")
            {
                MessageBox.Show("请选择变异节点！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                cboNode.Focus();
                return;
            }
            // At least one checked reason or one non-empty "other" box is required; the boxes are
            // compared to "" untrimmed, so text of only spaces counts as filled.
            if (lsvReason.CheckedItems.Count == 0 && txtVariationOther.Text == "" && txtVariationOtherB6.Text == ""
                && txtVariationOtherC7.Text == "" && txtVariationOtherD4.Text == "")
            {
                MessageBox.Show("请选择变异类型或填写其它原因！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                lsvReason.Focus();
                return;
            }
            if (cboVariation.Text == "")
            {
                MessageBox.Show("请选择变异方向！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                cboVariation.Focus();
                return;
            }
            if (cboEffect.Text == "")
            {
                MessageBox.Show("请选择变异结果影响！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                cboEffect.Focus();
                return;
            }

            List<clsCpVariation_VO> lstCpVariation = new List<clsCpVariation_VO>();

            // Remembers the row count so rows added below can be removed again if the service call
            // throws.
            int intRowsBefore = lsvVariation.Items.Count;

            #region 拆分多个分类

            int count = lsvReason.Items.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (lsvReason.Items[i].Checked)
                    {
                        clsCpVariation_VO cpvariation = new clsCpVariation_VO();
                        // Node numbers are stored 1-based, so the third node in the combo (index
                        // 2) is saved as 3, matching the cursor convention used in m_mthInit.
                        cpvariation.intCpVariationNodeNO = cboNode.SelectedIndex + 1;
                        cpvariation.strCpId = m_strCpId;
                        cpvariation.strCpNodeName = cboNode.Text.Trim();
                        cpvariation.strCpVariation = txtMeasures.Text.Trim();
                        cpvariation.strRegisterID = m_strRegisterId;
                        cpvariation.strVariaEffect = cboEffect.Text.Trim();
                        // The direction is saved as the combo index (0 or 1), which m_mthInit
                        // turns back into 正 or 负 when reloading.
                        cpvariation.strDirection_int = cboVariation.SelectedIndex;
                        cpvariation.strv_date = dtmTime.Value;
                        cpvariation.strMeasures_chr = txtMeasures.Text;
                        cpvariation.strTxtSolve_chr = txtSolve.Text;
                        // The saved variation type is the reason's name from column 0, not its
                        // class label.
                        cpvariation.strVariaType = lsvReason.Items[i].SubItems[0].Text.ToString();
                        cpvariation.strTxtDoctor_chr = txtDoctor.Text;
                        cpvariation.strTxtQCNurse_chr = txtQCNurse.Text;
                        lstCpVariation.Add(cpvariation);

                        ListViewItem m_lsvChargedRecord = new ListViewItem(cboNode.Text.Trim());
                        m_lsvChargedRecord.SubItems.Add(cboVariation.Text);
                        m_lsvChargedRecord.SubItems.Add(lsvReason.Items[i].SubItems[0].Text.ToString());
                        m_lsvChargedRecord.SubItems.Add(cboEffect.Text.Trim());
                        m_lsvChargedRecord.SubItems.Add(dtmTime.Value.ToString());
                        m_lsvChargedRecord.SubItems.Add(txtMeasures.Text.Trim());
                        m_lsvChargedRecord.SubItems.Add(txtSolve.Text.Trim());
                        m_lsvChargedRecord.SubItems.Add(txtDoctor.Text.Trim());
                        m_lsvChargedRecord.SubItems.Add(txtQCNurse.Text.Trim());
                        lsvVariation.Items.Add(m_lsvChargedRecord);

                        // Unchecks each reason once it has been turned into a record, so the same
                        // reasons are not picked up by the next save.
                        lsvReason.Items[i].Checked = false;
                    }
                }
            }

            #endregion

            #region A5
            // Each of the four "other" boxes yields its own record whose type is the box's fixed
            // label prefix followed by the typed text; the saved text is untrimmed while the row
            // shown uses the trimmed text.
            if (txtVariationOther.Text != "")
            {
                clsCpVariation_VO cpvariation = new clsCpVariation_VO();
                cpvariation.intCpVariationNodeNO = cboNode.SelectedIndex + 1;
                cpvariation.strCpId = m_strCpId;
                cpvariation.strCpNodeName = cboNode.Text.Trim();
                cpvariation.strRegisterID = m_strRegisterId;
                cpvariation.strVariaEffect = cboEffect.Text.Trim();
                cpvariation.strDirection_int = cboVariation.SelectedIndex;
                cpvariation.strv_date = dtmTime.Value;
                cpvariation.strMeasures_chr = txtMeasures.Text.Trim();
                cpvariation.strTxtSolve_chr = txtSolve.Text;
                cpvariation.strVariaType = "A5.其它(A.病人/家属因素):" + txtVariationOther.Text;
                cpvariation.strTxtDoctor_chr = txtDoctor.Text;
                cpvariation.strTxtQCNurse_chr = txtQCNurse.Text;
                lstCpVariation.Add(cpvariation);

                ListViewItem m_lsvChargedRecord = new ListViewItem(cboNode.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboVariation.Text);
                m_lsvChargedRecord.SubItems.Add("A5.其它(A.病人/家属因素):" + txtVariationOther.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboEffect.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(dtmTime.Value.ToString());
                m_lsvChargedRecord.SubItems.Add(txtMeasures.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtSolve.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtDoctor.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtQCNurse.Text.Trim());
                lsvVariation.Items.Add(m_lsvChargedRecord);
            }
            #endregion

            #region B6
            // Same pattern as the A5 block, with the B6 label prefix.
            if (txtVariationOtherB6.Text != "")
            {
                clsCpVariation_VO cpvariation = new clsCpVariation_VO();
                cpvariation.intCpVariationNodeNO = cboNode.SelectedIndex + 1;
                cpvariation.strCpId = m_strCpId;
                cpvariation.strCpNodeName = cboNode.Text.Trim();
                cpvariation.strRegisterID = m_strRegisterId;
                cpvariation.strVariaEffect = cboEffect.Text.Trim();
                cpvariation.strDirection_int = cboVariation.SelectedIndex;
                cpvariation.strv_date = dtmTime.Value;
                cpvariation.strMeasures_chr = txtMeasures.Text.Trim();
                cpvariation.strTxtSolve_chr = txtSolve.Text;
                cpvariation.strVariaType = "B6.其它(B.医生/护士因):" + txtVariationOtherB6.Text;
                cpvariation.strTxtDoctor_chr = txtDoctor.Text;
                cpvariation.strTxtQCNurse_chr = txtQCNurse.Text;
                lstCpVariation.Add(cpvariation);

                ListViewItem m_lsvChargedRecord = new ListViewItem(cboNode.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboVariation.Text);
                m_lsvChargedRecord.SubItems.Add("B6.其它(B.医生/护士因):" + txtVariationOtherB6.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboEffect.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(dtmTime.Value.ToString());
                m_lsvChargedRecord.SubItems.Add(txtMeasures.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtSolve.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtDoctor.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtQCNurse.Text.Trim());
                lsvVariation.Items.Add(m_lsvChargedRecord);
            }
            #endregion

            #region C7
            // Same pattern as the A5 block, with the C7 label prefix.
            if (txtVariationOtherC7.Text != "")
            {
                clsCpVariation_VO cpvariation = new clsCpVariation_VO();
                cpvariation.intCpVariationNodeNO = cboNode.SelectedIndex + 1;
                cpvariation.strCpId = m_strCpId;
                cpvariation.strCpNodeName = cboNode.Text.Trim();
                cpvariation.strRegisterID = m_strRegisterId;
                cpvariation.strVariaEffect = cboEffect.Text.Trim();
                cpvariation.strDirection_int = cboVariation.SelectedIndex;
                cpvariation.strv_date = dtmTime.Value;
                cpvariation.strMeasures_chr = txtMeasures.Text.Trim();
                cpvariation.strTxtSolve_chr = txtSolve.Text;
                cpvariation.strVariaType = "C7.其它(C.系统因素):" + txtVariationOtherC7.Text;
                cpvariation.strTxtDoctor_chr = txtDoctor.Text;
                cpvariation.strTxtQCNurse_chr = txtQCNurse.Text;
                lstCpVariation.Add(cpvariation);

                ListViewItem m_lsvChargedRecord = new ListViewItem(cboNode.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboVariation.Text);
                m_lsvChargedRecord.SubItems.Add("C7.其它(C.系统因素):" + txtVariationOtherC7.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboEffect.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(dtmTime.Value.ToString());
                m_lsvChargedRecord.SubItems.Add(txtMeasures.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtSolve.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtDoctor.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtQCNurse.Text.Trim());
                lsvVariation.Items.Add(m_lsvChargedRecord);
            }
            #endregion

            #region D4
            // Same pattern as the A5 block, with the D4 label prefix.
            if (txtVariationOtherD4.Text != "")
            {
                clsCpVariation_VO cpvariation = new clsCpVariation_VO();
                cpvariation.intCpVariationNodeNO = cboNode.SelectedIndex + 1;
                cpvariation.strCpId = m_strCpId;
                cpvariation.strCpNodeName = cboNode.Text.Trim();
                cpvariation.strRegisterID = m_strRegisterId;
                cpvariation.strVariaEffect = cboEffect.Text.Trim();
                cpvariation.strDirection_int = cboVariation.SelectedIndex;
                cpvariation.strv_date = dtmTime.Value;
                cpvariation.strMeasures_chr = txtMeasures.Text.Trim();
                cpvariation.strTxtSolve_chr = txtSolve.Text;
                cpvariation.strVariaType = "D4.其它(D.出院计划因素):" + txtVariationOtherD4.Text;
                cpvariation.strTxtDoctor_chr = txtDoctor.Text;
                cpvariation.strTxtQCNurse_chr = txtQCNurse.Text;
                lstCpVariation.Add(cpvariation);

                ListViewItem m_lsvChargedRecord = new ListViewItem(cboNode.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboVariation.Text);
                m_lsvChargedRecord.SubItems.Add("D4.其它(D.出院计划因素):" + txtVariationOtherD4.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(cboEffect.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(dtmTime.Value.ToString());
                m_lsvChargedRecord.SubItems.Add(txtMeasures.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtSolve.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtDoctor.Text.Trim());
                m_lsvChargedRecord.SubItems.Add(txtQCNurse.Text.Trim());
                lsvVariation.Items.Add(m_lsvChargedRecord);
            }
            #endregion

            Inf_clsCpRequired_Svc m_svcCpManager = null;
            long m_lngRes;

            try
            {
                m_svcCpManager = clsServiceProxyFactory.Create<Inf_clsCpRequired_Svc>();
                // Sends every record built above in one call with 1 as its second argument;
                // button2_Click uses the same method with 3.
                m_lngRes = m_svcCpManager.m_lngCpVariaRecordFromCpManager(lstCpVariation, 1, "", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Removes only the rows this click appended, at and after intRowsBefore, so rows
                // loaded earlier stay on screen.
                while (lsvVariation.Items.Count > intRowsBefore)
                {
                    lsvVariation.Items.RemoveAt(intRowsBefore);
                }
                MessageBox.Show("保存变异记录时出错！\n" + ex.Message, "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                m_svcCpManager = null;
            }

            //清空控件
            txtMeasures.Text = "";
            // Clears the per-entry fields but keeps the selected node and time, so several
            // variations for the same node can be entered in a row.
            cboVariation.SelectedIndex = -1;
            cboEffect.SelectedIndex = -1;
            txtSolve.Text = "";
            txtVariationOther.Text = "";
            txtDoctor.Text = "";
            txtQCNurse.Text = "";
            txtVariationOtherB6.Text = "";
            txtVariationOtherC7.Text = "";
            txtVariationOtherD4.Text = "";
        }
        #region btnExit
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
        /// caller.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel blue outline using the form's size rather than the panel's; the
            // panel fills the form, so the two sizes match in the designer layout.
            e.Graphics.DrawRectangle(Pens.Blue, 0, 0, this.Width - 1, this.Height - 1);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }


        /// <summary>
        /// Fetches a report table for this registration, path and current node, asks for a target
        /// file, writes the table to a new workbook with a header row, saves a copy, then closes
        /// Excel and ends the newest EXCEL process.
        /// </summary>
        public void ExportToExcel()
        {
            DataTable m_tabBingliAnalysis = new DataTable();

            Inf_clsCpRptSupported_Svc m_svcCpRptRec = null;
            try
{
    m_svcCpRptRec = clsServiceProxyFactory.Create<Inf_clsCpRptSupported_Svc>();
    // On failure the method returns before any Excel object is created.
    m_svcCpRptRec.m_lngGetCpChargedPatientData(m_strRegisterId, m_strCpId, m_intNowNodeCusor, out m_tabBingliAnalysis, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
}
            catch (Exception e)
{
    MessageBox.Show("获取导出数据时出错！\n" + e.Message);
    return;
}
finally
{
    m_svcCpRptRec = null;
}

Microsoft.Office.Interop.Excel.Application m_objApplication = new Microsoft.Office.Interop.Excel.Application();
            if (m_objApplication == null)
            {
                MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel");
                return;
            }

            SaveFileDialog m_sfdSaveExcel = new SaveFileDialog();
            m_sfdSaveExcel.Filter = "Excel|*.xls";
            m_sfdSaveExcel.Title = "导出为Excel文件";

            // Nothing is written if the dialog is cancelled or the file name is empty; the else
            // branch then quits the Excel instance.
            if (m_sfdSaveExcel.ShowDialog() == DialogResult.OK && !"".Equals(m_sfdSaveExcel.FileName))
            {

                Microsoft.Office.Interop.Excel.Workbooks m_objWorkBooks = m_objApplication.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook m_objWorkBook = m_objWorkBooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                Microsoft.Office.Interop.Excel.Worksheet m_objWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)m_objWorkBook.Worksheets[1];

                Microsoft.Office.Interop.Excel.Range m_objRange = null;

                // Only m_lngTotal and m_lngCurrent feed the per-row percentage computed in the
                // data loop.
                long m_lngTotal = m_tabBingliAnalysis.Rows.Count;
                long m_lngCurrent = 0;
                string M_FilePath = m_sfdSaveExcel.FileName;

                //写入标题  
                for (int i = 0; i < m_tabBingliAnalysis.Columns.Count; i++)
                {
                    // Row 1 holds the column names; Excel cells are 1-based, so table column i
                    // goes to sheet column i + 1.
                    m_objWorkSheet.Cells[1, i + 1] = m_tabBingliAnalysis.Columns[i].ColumnName;

                    m_objRange = (Microsoft.Office.Interop.Excel.Range)m_objWorkSheet.Cells[1, i + 1];

                    //设置字体  
                    m_objRange.Font.Bold = true;
                    //设置单元格  
                    m_objRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    m_objRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                    Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                    Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                    null);
                }

                //向单元格写入数据  
                for (int i = 0; i < m_tabBingliAnalysis.DefaultView.Count; i++)
                {
                    // Data starts at sheet row 2, so table row 0 lands in row 2 and row i in row i
                    // + 2; every cell gets font size 9, a thin border and an auto-fit of its whole
                    // column.
                    for (int j = 0; j < m_tabBingliAnalysis.Columns.Count; j++)
                    {
                        //写入行数据 
                        m_objWorkSheet.Cells[i + 2, j + 1] = m_tabBingliAnalysis.DefaultView[i][j];

                        m_objRange = (Microsoft.Office.Interop.Excel.Range)m_objWorkSheet.Cells[i + 2, j + 1];
                        m_objRange.Font.Size = 9;

                        //设置单元格边框 
                        m_objRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,
                            null);

                        //设置自动列宽  
                        m_objRange.EntireColumn.AutoFit();
                    }

                    m_lngCurrent++;
                    float m_fltResult = (float)((100 * m_lngCurrent) / (float)m_lngTotal);

                    // Lets the form process pending messages after each row, since the whole
                    // export runs on the UI thread.
                    Application.DoEvents();
                }

                //设置边框  
                if (m_objRange != null)
                {
                    // m_objRange here is the last cell written (or the last header cell when there
                    // are no rows), so these inside borders apply to that range only.
                    m_objRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                    if (m_tabBingliAnalysis.Columns.Count > 1)
                    {
                        m_objRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                    }
                }

                //保存文件  
                try
                {
                    // Marking the workbook as saved lets the later Close proceed without
                    // prompting, while SaveCopyAs writes the chosen path.
                    m_objWorkBook.Saved = true;
                    m_objWorkBook.SaveCopyAs(M_FilePath);
                }
                catch (Exception ex)
                {
                    // Returns without closing the workbook or quitting Excel.
                    MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                    return;
                }
                m_objWorkBooks.Close();

                //彻底关闭excel进程
                if (m_objApplication != null)
                {
                    m_objApplication.Workbooks.Close();
                    m_objApplication.Quit();  //该方法的作用是退出Excel.exe但是该进程并没有终止  	   

                    // Reads the generation before releasing the COM object so the collection right
                    // after can target that generation.
                    int generation = System.GC.GetGeneration(m_objApplication);

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_objApplication);
                    m_objApplication = null;
                    //立刻进行收集
                    GC.Collect(generation);
                }
                System.GC.Collect();  //强行销毁  

                //这样可以只关闭指定的Excel进程
                Process[] m_objProcesses = Process.GetProcessesByName("EXCEL");  //返回与此进程模型指定的进程名相关的所有进程
                DateTime m_dttStartTime;
                m_dttStartTime = new DateTime();

                int index = 0;
                for (int i = 0; i < m_objProcesses.Length; i++)
                {
                    //开启的所有Excel进程 开始时间不会一样，调试的时候会发现	
                    if (m_dttStartTime < m_objProcesses[i].StartTime)
                    {
                        m_dttStartTime = m_objProcesses[i].StartTime;
                        index = i;
                    }
                }
                // When no Excel process is found, index stays 0 and the length check skips the
                // kill.
                if (m_objProcesses.Length > 0 && !m_objProcesses[index].HasExited)
                {
                    m_objProcesses[index].Kill();
                }

                MessageBox.Show("导出成功!");
            }
            else
            {
                // On cancel the instance is quit and released without the process search.
                m_objApplication.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_objApplication);
            }
        }

        /// <summary>
        /// Shared across all columns: each click flips it, so the next click, on any column, sorts
        /// in the opposite direction.
        /// </summary>
        private bool IsAsc = true;
        private void lsvVariation_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A new comparer is built for the clicked column with the current direction; setting
            // ListViewItemSorter and calling Sort reorders the rows.
            lsvVariation.ListViewItemSorter = new ListViewItemComparer(e.Column, IsAsc, lsvVariation);
            //用于定义按所选的哪个列排序 
            IsAsc = !IsAsc;
            //改变排序方式，下次按相反方式，亦可自己根据需要制定IsAsc的值 
            lsvVariation.Sort();
        }

        #endregion

        /// <summary>
        /// Deletes the checked rows of lsvVariation: each becomes an object carrying only the node
        /// name (column 0), variation type (column 2) and the two form ids, and all are sent in one
        /// call with 3 as the mode argument.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            List<clsCpVariation_VO> lstCpVariation = new List<clsCpVariation_VO>();

            int count = lsvVariation.Items.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (lsvVariation.Items[i].Checked)
                    {
                        clsCpVariation_VO cpvariation = new clsCpVariation_VO();
                        cpvariation.strCpNodeName = lsvVariation.Items[i].SubItems[0].Text.ToString().Trim();
                        cpvariation.strCpId = m_strCpId;
                        cpvariation.strRegisterID = m_strRegisterId;
                        cpvariation.strVariaType = lsvVariation.Items[i].SubItems[2].Text.ToString().Trim();
                        lstCpVariation.Add(cpvariation);
                    }
                }
            }

            Inf_clsCpRequired_Svc m_svcCpManager = null;
            // Starts at -1 so that, if the call throws, the check below leaves every row on
            // screen.
            long m_lngRes = -1;
            try
            {
                m_svcCpManager = clsServiceProxyFactory.Create<Inf_clsCpRequired_Svc>();
                m_lngRes = m_svcCpManager.m_lngCpVariaRecordFromCpManager(lstCpVariation, 3, "", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                m_svcCpManager = null;
            }

            // Rows are removed locally only after a non-negative result from the service.
            count = lsvVariation.Items.Count;
            if (count > 0 && m_lngRes >= 0)
            {
                for (int i = 0; i < count; i++)
                {
                    if (lsvVariation.Items[i].Checked)
                    {
                        // After a removal the following rows shift down by one, so i is stepped
                        // back and count refreshed; with rows 1 and 2 checked, row 1 is removed, i
                        // returns to 1 and the old row 2, now at index 1, is removed next.
                        lsvVariation.Items.RemoveAt(i);
                        i--;
                    }
                    count = lsvVariation.Items.Count;
                }
            }
        }

        /// <summary>
        /// Widens the drop-down list to fit its longest item so long effect names are not cut off;
        /// the width only grows, never below the current DropDownWidth.
        /// </summary>
        private void cboEffect_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            // Reserves room for a vertical scroll bar only when there are more items than
            // MaxDropDownItems, since only then does one appear.
            int vertScrollBarWidth =
                (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (string s in ((ComboBox)sender).Items)
            {
                // Measures each item's text in the combo's own font; adds the scroll bar width to
                // each candidate before comparing.
                newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width;
        }
    }
}
