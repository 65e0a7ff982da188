/*
 * Links each rich-text control of a record form to a case item under one chosen case type, and
 * saves those links through a service. Construction binds a three-column DataTable to the grid,
 * loads the form's assembly by reflection, instantiates the form and walks its controls to add one
 * row per rich text box, then reads saved links and fills item names by matching ControlID. The
 * type button stores the chosen dictionary entry in m_txtCaseType.Tag, which the cell button and
 * save both require. Choosing a different type blanks every item name. Save sends only rows with a
 * non-blank item name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// Links each rich-text field of a record template to a case item from the dictionary under one
    /// record type, and saves those links for the current hjalriria.
    /// </summary>
    public class frmConfigCaseItem : Form
    {
        private DataGridView m_dgwItems;
        private Label label1;
        private TextBox m_txtFormID;
        private Label label2;
        private TextBox m_txtFormName;
        private Button m_cmdType;
        private Label label3;
        private TextBox m_txtCaseType;
        private Button m_cmdSave;
        private Button m_cmdCancel;
        private DataGridViewTextBoxColumn clsControlID;
        private DataGridViewTextBoxColumn clmControlName;
        private DataGridViewTextBoxColumn clmItemName;
        private DataGridViewButtonColumn clmSelectDict;

        /// <summary>
        /// Designer container; Dispose releases it when it was created.
        /// </summary>
        private IContainer components = null;

        //病历窗体信息
        private clsEmrFormInfo_VO m_objForm = null;
        //病历项目类型字典
        private clsCaseItemDict[] m_objDictArr = null;
        //控件列表数据源
        private DataTable m_dtbSource = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigCaseItem));
            this.m_dgwItems = new System.Windows.Forms.DataGridView();
            this.clsControlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmControlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSelectDict = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtFormID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtFormName = new System.Windows.Forms.TextBox();
            this.m_cmdType = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtCaseType = new System.Windows.Forms.TextBox();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwItems)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgwItems
            // 
            this.m_dgwItems.AllowUserToAddRows = false;
            this.m_dgwItems.AllowUserToDeleteRows = false;
            this.m_dgwItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgwItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clsControlID,
            this.clmControlName,
            this.clmItemName,
            this.clmSelectDict});
            this.m_dgwItems.Location = new System.Drawing.Point(15, 68);
            this.m_dgwItems.Name = "m_dgwItems";
            this.m_dgwItems.RowHeadersVisible = false;
            this.m_dgwItems.RowTemplate.Height = 23;
            this.m_dgwItems.Size = new System.Drawing.Size(631, 387);
            this.m_dgwItems.TabIndex = 0;
            this.m_dgwItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgwItems_CellContentClick);
            // 
            // clsControlID
            // 
            this.clsControlID.DataPropertyName = "ControlID";
            this.clsControlID.HeaderText = "控件ID";
            this.clsControlID.Name = "clsControlID";
            this.clsControlID.ReadOnly = true;
            this.clsControlID.Width = 185;
            // 
            // clmControlName
            // 
            this.clmControlName.DataPropertyName = "ControlName";
            this.clmControlName.HeaderText = "控件名称";
            this.clmControlName.Name = "clmControlName";
            this.clmControlName.ReadOnly = true;
            this.clmControlName.Width = 185;
            // 
            // clmItemName
            // 
            this.clmItemName.DataPropertyName = "CaseItemName";
            this.clmItemName.HeaderText = "项目类型";
            this.clmItemName.Name = "clmItemName";
            this.clmItemName.ReadOnly = true;
            this.clmItemName.Width = 185;
            // 
            // clmSelectDict
            // 
            this.clmSelectDict.HeaderText = "";
            this.clmSelectDict.Name = "clmSelectDict";
            this.clmSelectDict.ReadOnly = true;
            this.clmSelectDict.Width = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "病历ID：";
            // 
            // m_txtFormID
            // 
            this.m_txtFormID.Location = new System.Drawing.Point(89, 6);
            this.m_txtFormID.Name = "m_txtFormID";
            this.m_txtFormID.ReadOnly = true;
            this.m_txtFormID.Size = new System.Drawing.Size(225, 23);
            this.m_txtFormID.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(348, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "病历名称：";
            // 
            // m_txtFormName
            // 
            this.m_txtFormName.Location = new System.Drawing.Point(421, 6);
            this.m_txtFormName.Name = "m_txtFormName";
            this.m_txtFormName.ReadOnly = true;
            this.m_txtFormName.Size = new System.Drawing.Size(225, 23);
            this.m_txtFormName.TabIndex = 2;
            // 
            // m_cmdType
            // 
            this.m_cmdType.Location = new System.Drawing.Point(337, 36);
            this.m_cmdType.Name = "m_cmdType";
            this.m_cmdType.Size = new System.Drawing.Size(88, 23);
            this.m_cmdType.TabIndex = 3;
            this.m_cmdType.Text = "类型选择";
            this.m_cmdType.UseVisualStyleBackColor = true;
            this.m_cmdType.Click += new System.EventHandler(this.m_cmdType_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "病历类型：";
            // 
            // m_txtCaseType
            // 
            this.m_txtCaseType.Location = new System.Drawing.Point(89, 36);
            this.m_txtCaseType.Name = "m_txtCaseType";
            this.m_txtCaseType.ReadOnly = true;
            this.m_txtCaseType.Size = new System.Drawing.Size(225, 23);
            this.m_txtCaseType.TabIndex = 2;
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(564, 456);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(83, 26);
            this.m_cmdSave.TabIndex = 4;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Location = new System.Drawing.Point(475, 456);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(83, 26);
            this.m_cmdCancel.TabIndex = 4;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // frmConfigCaseItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 485);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_cmdType);
            this.Controls.Add(this.m_txtFormName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_txtCaseType);
            this.Controls.Add(this.m_txtFormID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_dgwItems);
            this.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfigCaseItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "病历项目配置";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmConfigCaseItem()
        {
            InitializeComponent();

            // Set before m_mthInitDataSource assigns the DataSource, so binding adds no columns
            // beyond the four designed ones; those bind through their DataPropertyName.
            m_dgwItems.AutoGenerateColumns = false;
            m_mthInitDataSource();
        }

        /// <summary>
        /// Order matters: this() builds the table first, m_mthInitForm adds the control rows, and
        /// only then can m_mthGetEmrFormCaseValue match saved links to rows by ControlID. m_objForm
        /// must be set before that last call, since it reads the form's namespace and class name.
        /// </summary>
        public frmConfigCaseItem(clsEmrFormInfo_VO p_objItem)
            : this()
        {
            m_objForm = p_objItem;
            //设置病历基本信息显示
            m_mthInitForm(p_objItem);

            //获取项目绑定信息
            m_mthGetEmrFormCaseValue();
        }

        //初始化数据绑定信息
        private void m_mthInitDataSource()
        {
            // Column names match the grid columns' DataPropertyName values. clmSelectDict has
            // none, so it stays an unbound button column.
            m_dtbSource = new DataTable("ControlItem");
            m_dtbSource.Columns.Add("ControlID");
            m_dtbSource.Columns.Add("ControlName");
            m_dtbSource.Columns.Add("CaseItemName");

            m_dgwItems.DataSource = m_dtbSource;
        }

        //初始化窗元情况
        private void m_mthInitForm(clsEmrFormInfo_VO p_objItem)
        {
            //无病历信息的情况
            if (p_objItem == null)
                return;

            m_txtFormID.Text = p_objItem.m_StrFormClassName;
            m_txtFormName.Text = p_objItem.m_StrFormDesc;

            //获取窗体中类型的字典信息
            System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(
                string.Format("{0}\\Pub.DictionaryTool.Gui.dll", Application.StartupPath));
            // The loader is created by type name and called through dynamic, so a missing method
            // fails only at run time. It fills m_objDictArr, which the type button needs. This
            // sits outside the try, so a failure here leaves the constructor.
            dynamic objDictLoader = objAssembly.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.clsCaseElementDictDomain");
            objDictLoader.m_lngGetCaseItemDict(out m_objDictArr);
            // The same namespace-plus-class string is the key used when reading and saving links.
            string strFormNotName = p_objItem.m_StrFormnameSpace + "." + p_objItem.m_StrFormClassName;
            try
            {
                System.Reflection.Assembly objAssemblyForm = System.Reflection.Assembly.LoadFrom(
                    Application.StartupPath + "\\" + p_objItem.m_StrDLLName);

                // Assembly.CreateInstance returns null when the type is not found, and the as-cast
                // below then skips loading. The form is created only to read its control tree; it
                // is not shown.
                object objForm = objAssemblyForm.CreateInstance(strFormNotName);

                Form frmFormToShow = objForm as Form;
                if (frmFormToShow != null)
                {
                    //加载病历控件信息至列表
                    m_dtbSource.BeginLoadData();
                    m_mthSetControlToView(frmFormToShow);
                    m_dtbSource.EndLoadData();
                }
            }
            catch (Exception ex)
            {
                // Any load failure is logged, and the dialog opens with whatever rows were added
                // before it.
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, false);
            }
        }

        //设置控件至列表中
        private void m_mthSetControlToView(Control p_ctlParent)
        {
            //是富文本格式的情况
            if (p_ctlParent is jalmeDor.Base.Control.ctlRichTextBox)
            {
                DataRow objNewRow = m_dtbSource.NewRow();
                objNewRow["ControlID"] = p_ctlParent.Name;
                objNewRow["ControlName"] = p_ctlParent.AccessibleDescription;
                // The table has no primary key, so LoadDataRow always appends. With acceptChanges
                // true, the row is added as Unchanged.
                m_dtbSource.LoadDataRow(objNewRow.ItemArray, true);
                return;
            }

            if (p_ctlParent.Controls.Count > 0)
            {
                foreach (Control ctlChild in p_ctlParent.Controls)
                {
                    m_mthSetControlToView(ctlChild);
                }
            }
        }

        //取消按钮
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //保存
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Saving needs at least one control row and a chosen case type.
            if (m_dtbSource.Rows.Count <= 0
                || m_txtCaseType.Tag == null)
            {
                return;
            }
            int iCount = m_dtbSource.Rows.Count;
            List<clsEmrFormCaseRelationVO> vecCaseRelation = new List<clsEmrFormCaseRelationVO>();
            DataRow drTem = null;
            //循环获取病历类型与项目关系
            clsCaseItemDict objDict = m_txtCaseType.Tag as clsCaseItemDict;
            for (int iIndex = 0; iIndex < iCount; iIndex++)
            {
                drTem = m_dtbSource.Rows[iIndex];
                // Rows without an item are not sent. For example, if 2 of 5 rows have items, the
                // array holds 2 relations.
                if (drTem["CaseItemName"].ToString().Trim() == string.Empty)
                    continue;
                clsEmrFormCaseRelationVO objTem = new clsEmrFormCaseRelationVO();
                objTem.m_strCASEITEMNAME_VCHR = drTem["CaseItemName"].ToString();
                objTem.m_strCASETYPENAME_VCHR = objDict.m_strITEMNAME_CHR;
                // Every relation carries the same type name and form full name; only the control
                // and item differ.
                objTem.m_strFORMFULLNAME_VCHR = m_objForm.m_StrFormnameSpace + "." + m_objForm.m_StrFormClassName;
                objTem.m_strCONTROLNAME_VCHR = drTem["ControlID"].ToString();
                vecCaseRelation.Add(objTem);
            }
            if (vecCaseRelation.Count <= 0)
                return;
            Inf_clsEMRElementConfigSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc_Modify>();
            long iResult = objModify.m_lngModifyEmrFormCaseRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                vecCaseRelation.ToArray());
            // A result above zero counts as success and closes the dialog. Otherwise the dialog
            // stays open with its data, so the user can save again.
            if (iResult > 0)
            {
                clsMessageBox.Show("保存成功");
                this.Close();
            }
            else
            {
                clsMessageBox.Show("保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //选择病历类型
        private void m_cmdType_Click(object sender, EventArgs e)
        {
            if (m_objDictArr == null)
            {
                clsMessageBox.Show("没有维护病历项目类型字典");
                return;
            }
            //获取顶层节点
            var vecDictNode = from ParentNode in m_objDictArr
                              where ParentNode.m_objDict != null
                              && ParentNode.m_objDict.Length > 0
                              select ParentNode;
            if (vecDictNode == null)
                return;
            //设置树节点
            List<TreeNode> vecTreeNode = new List<TreeNode>();
            TreeNode trnNode = null;
            foreach (clsCaseItemDict objNode in vecDictNode)
            {
                trnNode = new TreeNode();
                trnNode.Text = objNode.ToString();
                trnNode.Tag = objNode;
                vecTreeNode.Add(trnNode);
            }
            if (vecTreeNode.Count <= 0)
                return;
            System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(
                string.Format("{0}\\Pub.DictionaryTool.Gui.dll", Application.StartupPath));
            dynamic objDictTree = objAssembly.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.frmTreeView");
            objDictTree.m_mthShowData(vecTreeNode.ToArray());
            // Only an OK result goes on; any other result leaves the current type and item names
            // unchanged.
            if (objDictTree.DialogResult != DialogResult.OK)
                return;
            // m_trnSelected is reached through dynamic, so its Tag is converted to clsCaseItemDict
            // at run time.
            clsCaseItemDict objDictTem = objDictTree.m_trnSelected.Tag;
            if (m_txtCaseType.Tag != null)
            {
                clsCaseItemDict objPriorDict = m_txtCaseType.Tag as clsCaseItemDict;
                //修改了病历类型
                if (objPriorDict.m_strITEMNAME_CHR != objDictTem.m_strITEMNAME_CHR)
                {
                    for (int iIndex = 0; iIndex < m_dtbSource.Rows.Count; iIndex++)
                    {
                        m_dtbSource.Rows[iIndex]["CaseItemName"] = string.Empty;
                    }
                    m_dgwItems.Refresh();
                }
            }
            m_txtCaseType.Text = objDictTem.ToString();
            m_txtCaseType.Tag = objDictTem;
            objDictTree = null;
        }

        //单元格点击事件
        private void m_dgwItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //选择项目是字典的情况
            if (e.ColumnIndex == m_dgwItems.Columns["clmSelectDict"].Index)
            {
                // Item choices come from the chosen type's children, so a type must be picked
                // first.
                if (m_txtCaseType.Tag == null)
                {
                    clsMessageBox.Show("请先指定病历类型");
                    m_txtCaseType.Focus();
                    return;
                }
                clsCaseItemDict objCaseDict = m_txtCaseType.Tag as clsCaseItemDict;
                // A type restored by m_mthGetEmrFormCaseValue has only its name set there, not
                // m_objDict. Such a type stops here until the type button supplies a full
                // dictionary entry.
                if (objCaseDict == null
                    || objCaseDict.m_objDict == null
                    || objCaseDict.m_objDict.Length <= 0)
                {
                    return;
                }
                //生成树节点
                List<TreeNode> vecTreeNode = new List<TreeNode>();
                for (int iNode = 0; iNode < objCaseDict.m_objDict.Length; iNode++)
                {
                    TreeNode trnNode = new TreeNode();
                    trnNode.Text = objCaseDict.m_objDict[iNode].ToString();
                    trnNode.Tag = objCaseDict.m_objDict[iNode];
                    vecTreeNode.Add(trnNode);
                }
                if (vecTreeNode.Count <= 0)
                {
                    return;
                }
                //显示树节点
                System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(
                    string.Format("{0}\\Pub.DictionaryTool.Gui.dll", Application.StartupPath));
                dynamic objDictTree = objAssembly.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.frmTreeView");
                objDictTree.m_mthShowData(vecTreeNode.ToArray());
                if (objDictTree.DialogResult != DialogResult.OK)
                {
                    return;
                }
                //获取数据对象
                clsCaseItemDict objDictTem = objDictTree.m_trnSelected.Tag;
                // The grid is bound to the DataTable, so each row's DataBoundItem is a
                // DataRowView. Writing through it updates m_dtbSource, which save reads.
                DataRowView drv = m_dgwItems.Rows[e.RowIndex].DataBoundItem as DataRowView;
                drv["CaseItemName"] = objDictTem.m_strITEMNAME_CHR;
                m_dgwItems.Refresh();
                objDictTree = null;
            }

        }

        //获取病历与项目绑定关系
        public void m_mthGetEmrFormCaseValue()
        {
            // Links are looked up by namespace plus class name for the current hjalriria.
            string strFormFullName = m_objForm.m_StrFormnameSpace + "." + m_objForm.m_StrFormClassName;
            Inf_clsEMRElementConfigSvc objElementConfigSvc = clsServiceProxyFactory.Create<Inf_clsEMRElementConfigSvc>();
            clsEmrFormCaseRelationVO[] objArr = null;
            long iResult = objElementConfigSvc.m_lngGetEmrFormCaseRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                strFormFullName, out objArr);
            // With no saved links, the type box and item names stay empty.
            if (objArr == null
                || objArr.Length == 0)
            {
                return;
            }
            //new一个配置对象
            clsCaseItemDict objCaseTypeConfig = new clsCaseItemDict();
            objCaseTypeConfig.m_strITEMNAME_CHR = objArr[0].m_strCASETYPENAME_VCHR;
            m_txtCaseType.Text = objArr[0].m_strCASETYPENAME_VCHR;
            m_txtCaseType.Tag = objCaseTypeConfig;
            for (int iRela = 0; iRela < objArr.Length; iRela++)
            {
                // Doubling apostrophes keeps the filter's string literal intact. For example, a'b
                // becomes ControlID = 'a''b'.
                string strControlName = objArr[iRela].m_strCONTROLNAME_VCHR == null ? null : objArr[iRela].m_strCONTROLNAME_VCHR.Replace("'", "''");
                DataRow[] drControls = m_dtbSource.Select(string.Format("ControlID = '{0}'", strControlName));
                if (drControls == null
                    || drControls.Length <= 0)
                {
                    continue;
                }
                // Only the first matching row is updated. Links whose control no longer exists in
                // the form are skipped.
                drControls[0]["CaseItemName"] = objArr[iRela].m_strCASEITEMNAME_VCHR;
            }
            //刷新显示信息
            m_dgwItems.Refresh();
        }
    }
}
