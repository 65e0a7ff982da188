/*
 * Runs a fixed-size dialog that gathers the settings for saving a template: a name, a category
 * key, which control items it covers, and who may use it (self, everyone, or chosen departments).
 * The constructors fill two checked lists with the caller's control and department items,
 * pre-checking controls that already hold text. The category key can be typed or picked from a
 * tree popup that is built on first use. OK validates the inputs and closes with DialogResult.OK.
 * On any close, each list's check states are written into the items' m_blnIsSelected flags, so the
 * caller reads its results from the arrays it passed in and from the public properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pub.Template.Gui
{
    public class frmCreateTemplate : Form
    {
        /// <summary>
        /// When the department scope is chosen, the department whose m_strDeptID equals this value
        /// is checked automatically; if it is empty, nothing is pre-checked.
        /// </summary>
        internal string m_strCurrentDeptID = string.Empty;

        #region "私有区域"

        private ImageList m_imgIcons;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Prefix that marks a constant-value template. m_strKeyword adds it while the checkbox is
        /// ticked, and setting a keyword or picking a tree node ticks the checkbox whenever the
        /// text starts with it.
        /// </summary>
        private const string c_strConstTemplate = "常用值--";

        /// <summary>
        /// Template sets and paths are handed to the path tree only on its first build; if the set
        /// array is null or empty, no tree is created.
        /// </summary>
        private clsTemplateSet[] m_arrTemplateSet;
        private Label label1;
        private TextBox m_cboKeyword;
        private Button m_cmdShowPath;
        private CheckBox m_chkConstantTemplate;
        private TextBox m_txtTemplateName;
        private Label lblTemplateType;
        private Label lblName;
        private TreeView m_tvwPath;
        protected CheckedListBox m_lstControl;
        protected CheckedListBox m_lstDepartment;
        protected RadioButton m_rdbDepartment;
        protected RadioButton m_rdbPublic;
        protected RadioButton m_rdbPrivate;
        private Button m_cmdOk;
        private Button m_cmdCancel;
        private clsTemplatePath[] m_arrTemplatePath;
        /// <summary>
        /// Passed to clsTemplateTree when the tree is built. Only the six-argument constructor sets
        /// it, so otherwise it stays null.
        /// </summary>
        private string m_strEmpId;

        #endregion "私有区域"

        /// <summary>
        /// InitializeComponent must run first, because the list-filling helpers add items to
        /// controls it creates.
        /// </summary>
        internal frmCreateTemplate(clsControlItem[] arrControlItem, clsDeptItem[] arrDept, clsTemplateSet[] arrTemplateSet, clsTemplatePath[] arrTemplatePath)
        {
            InitializeComponent();
            m_arrTemplateSet = arrTemplateSet;
            m_arrTemplatePath = arrTemplatePath;
            m_mthInitControlList(arrControlItem);
            m_mthInitDepartmentList(arrDept);
        }
        /// <summary>
        /// Chains to the four-argument constructor so both lists are already filled before the
        /// employee ID and the initial checkbox state are applied.
        /// </summary>
        internal frmCreateTemplate(clsControlItem[] arrControlItem, clsDeptItem[] arrDept, clsTemplateSet[] arrTemplateSet, clsTemplatePath[] arrTemplatePath,bool p_blnIsCommonUse,string p_strEmpId):this(arrControlItem, arrDept, arrTemplateSet, arrTemplatePath)
        {
            m_strEmpId = p_strEmpId;
            m_chkConstantTemplate.Checked = p_blnIsCommonUse;
        }
        #region "自动生成代码"

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateTemplate));
            this.m_imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.m_cboKeyword = new System.Windows.Forms.TextBox();
            this.m_cmdShowPath = new System.Windows.Forms.Button();
            this.m_chkConstantTemplate = new System.Windows.Forms.CheckBox();
            this.m_txtTemplateName = new System.Windows.Forms.TextBox();
            this.lblTemplateType = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.m_tvwPath = new System.Windows.Forms.TreeView();
            this.m_lstControl = new System.Windows.Forms.CheckedListBox();
            this.m_lstDepartment = new System.Windows.Forms.CheckedListBox();
            this.m_rdbDepartment = new System.Windows.Forms.RadioButton();
            this.m_rdbPublic = new System.Windows.Forms.RadioButton();
            this.m_rdbPrivate = new System.Windows.Forms.RadioButton();
            this.m_cmdOk = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_imgIcons
            // 
            this.m_imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgIcons.ImageStream")));
            this.m_imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgIcons.Images.SetKeyName(0, "");
            this.m_imgIcons.Images.SetKeyName(1, "");
            this.m_imgIcons.Images.SetKeyName(2, "");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(20, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 15065;
            this.label1.Text = "模板组合:";
            // 
            // m_cboKeyword
            // 
            this.m_cboKeyword.Location = new System.Drawing.Point(96, 44);
            this.m_cboKeyword.Name = "m_cboKeyword";
            this.m_cboKeyword.Size = new System.Drawing.Size(288, 23);
            this.m_cboKeyword.TabIndex = 15058;
            // 
            // cmdShowPath
            // 
            this.m_cmdShowPath.Font = new System.Drawing.Font("宋体", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdShowPath.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_cmdShowPath.Location = new System.Drawing.Point(384, 44);
            this.m_cmdShowPath.Name = "m_cmdShowPath";
            this.m_cmdShowPath.Size = new System.Drawing.Size(20, 23);
            this.m_cmdShowPath.TabIndex = 15059;
            this.m_cmdShowPath.Text = "▼";
            this.m_cmdShowPath.Click += new System.EventHandler(this.m_cmdShowPath_Click);
            // 
            // chkConstantTemplate
            // 
            this.m_chkConstantTemplate.Location = new System.Drawing.Point(24, 252);
            this.m_chkConstantTemplate.Name = "m_chkConstantTemplate";
            this.m_chkConstantTemplate.Size = new System.Drawing.Size(104, 24);
            this.m_chkConstantTemplate.TabIndex = 15061;
            this.m_chkConstantTemplate.Text = "常用值模板";
            // 
            // txtTemplateName
            // 
            this.m_txtTemplateName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTemplateName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTemplateName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtTemplateName.Location = new System.Drawing.Point(96, 16);
            this.m_txtTemplateName.MaxLength = 25;
            this.m_txtTemplateName.Name = "m_txtTemplateName";
            this.m_txtTemplateName.Size = new System.Drawing.Size(308, 23);
            this.m_txtTemplateName.TabIndex = 15057;
            // 
            // lblTemplateType
            // 
            this.lblTemplateType.AutoSize = true;
            this.lblTemplateType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTemplateType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTemplateType.Location = new System.Drawing.Point(20, 48);
            this.lblTemplateType.Name = "lblTemplateType";
            this.lblTemplateType.Size = new System.Drawing.Size(70, 14);
            this.lblTemplateType.TabIndex = 15062;
            this.lblTemplateType.Text = "模板分类:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblName.Location = new System.Drawing.Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 14);
            this.lblName.TabIndex = 15063;
            this.lblName.Text = "模板名称:";
            // 
            // tvwPath
            // 
            this.m_tvwPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tvwPath.ImageIndex = 0;
            this.m_tvwPath.ImageList = this.m_imgIcons;
            this.m_tvwPath.Location = new System.Drawing.Point(96, 68);
            this.m_tvwPath.Name = "m_tvwPath";
            this.m_tvwPath.SelectedImageIndex = 0;
            this.m_tvwPath.Size = new System.Drawing.Size(308, 156);
            this.m_tvwPath.TabIndex = 15064;
            this.m_tvwPath.Visible = false;
            // 
            // m_lstControl
            // 
            this.m_lstControl.BackColor = System.Drawing.SystemColors.Window;
            this.m_lstControl.CheckOnClick = true;
            this.m_lstControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lstControl.Location = new System.Drawing.Point(20, 96);
            this.m_lstControl.Name = "m_lstControl";
            this.m_lstControl.Size = new System.Drawing.Size(384, 148);
            this.m_lstControl.TabIndex = 15060;
            this.m_lstControl.Leave += new System.EventHandler(this.m_lstControl_Leave);
            // 
            // m_lstDepartment
            // 
            this.m_lstDepartment.BackColor = System.Drawing.SystemColors.Window;
            this.m_lstDepartment.CheckOnClick = true;
            this.m_lstDepartment.Enabled = false;
            this.m_lstDepartment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lstDepartment.Location = new System.Drawing.Point(420, 42);
            this.m_lstDepartment.Name = "m_lstDepartment";
            this.m_lstDepartment.Size = new System.Drawing.Size(324, 202);
            this.m_lstDepartment.TabIndex = 15056;
            this.m_lstDepartment.Leave += new System.EventHandler(this.m_lstDepartment_Leave);
            // 
            // m_rdbDepartment
            // 
            this.m_rdbDepartment.Location = new System.Drawing.Point(632, 14);
            this.m_rdbDepartment.Name = "m_rdbDepartment";
            this.m_rdbDepartment.Size = new System.Drawing.Size(84, 24);
            this.m_rdbDepartment.TabIndex = 15055;
            this.m_rdbDepartment.Text = "科室使用";
            this.m_rdbDepartment.CheckedChanged += new System.EventHandler(this.m_rdbPrivate_CheckedChanged);
            // 
            // m_rdbPublic
            // 
            this.m_rdbPublic.Location = new System.Drawing.Point(528, 14);
            this.m_rdbPublic.Name = "m_rdbPublic";
            this.m_rdbPublic.Size = new System.Drawing.Size(84, 24);
            this.m_rdbPublic.TabIndex = 15054;
            this.m_rdbPublic.Text = "公用";
            this.m_rdbPublic.CheckedChanged += new System.EventHandler(this.m_rdbPrivate_CheckedChanged);
            // 
            // m_rdbPrivate
            // 
            this.m_rdbPrivate.Checked = true;
            this.m_rdbPrivate.Location = new System.Drawing.Point(424, 14);
            this.m_rdbPrivate.Name = "m_rdbPrivate";
            this.m_rdbPrivate.Size = new System.Drawing.Size(84, 24);
            this.m_rdbPrivate.TabIndex = 15053;
            this.m_rdbPrivate.TabStop = true;
            this.m_rdbPrivate.Text = "自用";
            this.m_rdbPrivate.CheckedChanged += new System.EventHandler(this.m_rdbPrivate_CheckedChanged);
            // 
            // m_cmdOk
            // 
            this.m_cmdOk.BackColor = System.Drawing.Color.FromArgb(0, 235, 233, 237);
            this.m_cmdOk.Location = new System.Drawing.Point(528, 252);
            this.m_cmdOk.Name = "m_cmdOk";
            this.m_cmdOk.Size = new System.Drawing.Size(92, 32);
            this.m_cmdOk.TabIndex = 15066;
            this.m_cmdOk.Text = "确定(&O)";
            this.m_cmdOk.UseVisualStyleBackColor = false;
            this.m_cmdOk.Click += new System.EventHandler(this.m_cmdOk_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(0, 235, 233, 237);
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(652, 252);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(92, 32);
            this.m_cmdCancel.TabIndex = 15066;
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = false;
            // 
            // frmCreateTemplate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(766, 291);
            this.Controls.Add(this.m_cmdOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_cboKeyword);
            this.Controls.Add(this.m_txtTemplateName);
            this.Controls.Add(this.lblTemplateType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdShowPath);
            this.Controls.Add(this.m_chkConstantTemplate);
            this.Controls.Add(this.m_tvwPath);
            this.Controls.Add(this.m_lstControl);
            this.Controls.Add(this.m_lstDepartment);
            this.Controls.Add(this.m_rdbDepartment);
            this.Controls.Add(this.m_rdbPublic);
            this.Controls.Add(this.m_rdbPrivate);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建模板";
            this.Closed += new System.EventHandler(this.frmCreateTemplate_Closed);
            this.Load += new System.EventHandler(this.frmCreateTemplate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateTemplate_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "私有方法"

        /// <summary>
        /// Checks an item only when its control's trimmed text is non-empty. A ctlComboBox is cast
        /// so its own Text is read; any other control uses the base Text.
        /// </summary>
        private void m_mthInitControlList(clsControlItem[] arrControlItem)
        {
            this.m_lstControl.Items.AddRange(arrControlItem);
            for (int i = 0; i < this.m_lstControl.Items.Count; i++)
            {
                string m_strText = string.Empty;
                if (((clsControlItem)this.m_lstControl.Items[i]).m_txtControl is ctlComboBox)
                {
                    m_strText = ((ctlComboBox)((clsControlItem)this.m_lstControl.Items[i]).m_txtControl).Text.Trim();
                }
                else
                {
                    m_strText = ((clsControlItem)this.m_lstControl.Items[i]).m_txtControl.Text.Trim();
                }
                
                
                if (string.IsNullOrEmpty(m_strText))
                {
                    this.m_lstControl.SetItemChecked(i, false);
                }
                else
                {
                    this.m_lstControl.SetItemChecked(i, true);
                }
            }
        }

        private void m_mthInitDepartmentList(clsDeptItem[] arrDept)
        {
            // Clearing first means a repeat call replaces the department list instead of appending
            // duplicates.
            this.m_lstDepartment.Items.Clear();
            this.m_lstDepartment.Items.AddRange(arrDept);
        }

        /// <summary>
        /// Closed fires for OK, the Cancel button and Escape alike, so the flags are written even
        /// on cancel. Callers must check DialogResult before using them.
        /// </summary>
        private void frmCreateTemplate_Closed(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.m_lstControl.Items.Count; i++)
            {
                if (this.m_lstControl.GetItemChecked(i))
                {
                    ((clsControlItem)this.m_lstControl.Items[i]).m_blnIsSelected = true;
                }
                else
                {
                    ((clsControlItem)this.m_lstControl.Items[i]).m_blnIsSelected = false;
                }
            }
            for (int i = 0; i < this.m_lstDepartment.Items.Count; i++)
            {
                if (this.m_lstDepartment.GetItemChecked(i))
                {
                    ((clsDeptItem)this.m_lstDepartment.Items[i]).m_blnIsSelected = true;
                }
                else
                {
                    ((clsDeptItem)this.m_lstDepartment.Items[i]).m_blnIsSelected = false;
                }
            }
        }
        #endregion

        #region"外部属性"

        /// <summary>
        /// Maps the radio buttons to 0 for self-use, 1 for public and 2 for department. In the
        /// setter, any value other than 0 or 1 (for example 5) selects the department scope.
        /// </summary>
        public int m_intVisiblityLevel
        {
            get
            {
                if (this.m_rdbPrivate.Checked)
                    return 0;
                if (this.m_rdbPublic.Checked)
                    return 1;
                return 2;
            }
            set
            {
                if (value == 0)
                    this.m_rdbPrivate.Checked = true;
                else if (value == 1)
                    this.m_rdbPublic.Checked = true;
                else
                    this.m_rdbDepartment.Checked = true;
            }
        }

        /// <summary>
        /// Both getter and setter trim, so "  abc " is stored and read back as "abc".
        /// </summary>
        public string m_strTemplateName
        {
            get
            {
                return this.m_txtTemplateName.Text.Trim();
            }
            set
            {
                this.m_txtTemplateName.Text = value.Trim();
            }
        }

        /// <summary>
        /// If the box is ticked and the text is "abc", this returns "常用值--abc"; "常用值--abc" comes
        /// back unchanged. If the box is unticked, the trimmed text is returned as typed, even if
        /// it starts with the prefix.
        /// </summary>
        public string m_strKeyword
        {
            get
            {
                string value = this.m_cboKeyword.Text.Trim();
                if (this.m_chkConstantTemplate.Checked)
                {
                    if (value.StartsWith(c_strConstTemplate))
                        return value;
                    return c_strConstTemplate + value;
                }
                else
                {
                    return value;
                }
            }
            // The text is stored untrimmed, but the prefix test trims it, so a leading space does
            // not stop the checkbox from being ticked.
            set
            {
                this.m_cboKeyword.Text = value;
                if (this.m_cboKeyword.Text.Trim().StartsWith(c_strConstTemplate))
                    this.m_chkConstantTemplate.Checked = true;
                else
                    this.m_chkConstantTemplate.Checked = false;
            }
        }
        #endregion

        #region "路径树处理"
        /// <summary>
        /// Created lazily by m_mthInitPathTree and stays null when there are no template sets.
        /// </summary>
        private clsTemplateTree m_objTemplateTree;

        /// <summary>
        /// The null check makes the tree and its confirm handler a one-time setup shared by every
        /// later click of the show-path button.
        /// </summary>
        private void m_mthInitPathTree()
        {
            if (m_objTemplateTree == null)
            {
                if (m_arrTemplateSet != null && m_arrTemplateSet.Length > 0)
                {
                    m_objTemplateTree = new clsTemplateTree(this.m_tvwPath,m_strEmpId);
                    m_objTemplateTree.m_mthReset(m_arrTemplateSet, m_arrTemplatePath, false);
                    m_objTemplateTree.m_evtTemplateNodeConfirmed += new EventHandler(m_mthTemplateNodeConfirmed);
                }
                this.m_tvwPath.Visible = false;
                this.m_tvwPath.LostFocus += new EventHandler(m_tvwPathLostFocus);
            }
        }

        /// <summary>
        /// The tree raises this with a clsTemplateTreeNodeArgs carrying the node's full key. The
        /// key replaces the category text, the popup closes, and the checkbox is matched to the
        /// prefix.
        /// </summary>
        private void m_mthTemplateNodeConfirmed(object sender, EventArgs e)
        {
            clsTemplateTreeNodeArgs objNodeArgs = (clsTemplateTreeNodeArgs)e;
            this.m_cboKeyword.Text = objNodeArgs.m_strFullKey;
            this.m_tvwPath.Visible = false;
            if (this.m_cboKeyword.Text.StartsWith(c_strConstTemplate))
                this.m_chkConstantTemplate.Checked = true;
            else
                this.m_chkConstantTemplate.Checked = false;
            // Leaves the caret at the end with nothing selected, so further typing extends the
            // picked key instead of replacing it.
            this.m_cboKeyword.SelectionLength = 0;
            this.m_cboKeyword.SelectionStart = this.m_cboKeyword.Text.Length;
            this.m_cboKeyword.Focus();
        }

        /// <summary>
        /// Builds the tree if needed, then toggles it. When shown, it is brought in front of the
        /// control list it overlaps and given focus so that losing focus can hide it.
        /// </summary>
        private void m_cmdShowPath_Click(object sender, System.EventArgs e)
        {
            m_mthInitPathTree();
            if (this.m_tvwPath.Visible)
            {
                this.m_tvwPath.Visible = false;
            }
            else
            {
                this.m_tvwPath.Visible = true;
                this.m_tvwPath.BringToFront();
                this.m_tvwPath.Focus();
            }
        }

        /// <summary>
        /// Hides the popup as soon as focus moves elsewhere, so clicking anywhere outside the tree
        /// closes it.
        /// </summary>
        private void m_tvwPathLostFocus(object sender, System.EventArgs e)
        {
            this.m_tvwPath.Visible = false;
        }
        #endregion

        /// <summary>
        /// Checks run in order: name, category, at least one control, and departments only for
        /// department scope. The first failure shows a message and leaves the dialog open.
        /// </summary>
        private void m_cmdOk_Click(object sender, System.EventArgs e)
        {
            if (this.m_txtTemplateName.Text.Trim() == "")
            {
                clsTemplateClient.m_mthShowMessage("必须指定模板名称!");
                this.m_txtTemplateName.Focus();
            }
            else if (this.m_cboKeyword.Text.Trim() == "")
            {
                clsTemplateClient.m_mthShowMessage("必须指定模板分类!");
                this.m_cboKeyword.Focus();
            }
            else if (this.m_lstControl.CheckedItems.Count <= 0)
            {
                clsTemplateClient.m_mthShowMessage("请指定模板组合!");
            }
            else if (this.m_rdbDepartment.Checked && this.m_lstDepartment.CheckedItems.Count <= 0)
            {
                clsTemplateClient.m_mthShowMessage("请指定模板的使用范围!");
            }
            else
            {
                // Setting DialogResult before Close makes the closing state OK, and the Closed
                // handler then writes back the selections.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Shared by all three radio buttons. The department list is enabled only for the
        /// department scope; disabling it keeps earlier checks, and they are still written back on
        /// close.
        /// </summary>
        private void m_rdbPrivate_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.m_rdbPrivate.Checked || this.m_rdbPublic.Checked)
                this.m_lstDepartment.Enabled = false;
            else
            {
                this.m_lstDepartment.Enabled = true;
                // Only the first department with a matching ID is checked; other existing checks
                // are left as they are.
                if (this.m_lstDepartment.Items.Count > 0 && !string.IsNullOrEmpty(this.m_strCurrentDeptID))
                {
                    for (int i = 0; i < this.m_lstDepartment.Items.Count; i++)
                    {
                        if (((clsDepartment)((clsDeptItem)this.m_lstDepartment.Items[i])).m_strDeptID == this.m_strCurrentDeptID)
                        {
                            this.m_lstDepartment.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the highlighted row when focus leaves; check states are unchanged.
        /// </summary>
        private void m_lstDepartment_Leave(object sender, System.EventArgs e)
        {
            this.m_lstDepartment.SelectedIndex = -1;
        }

        private void m_lstControl_Leave(object sender, System.EventArgs e)
        {
            this.m_lstControl.SelectedIndex = -1;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape before the focused control and closes as a
        /// cancel.
        /// </summary>
        private void frmCreateTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        /// <summary>
        /// Public and department scopes stay available only if the current employee has a role
        /// named "编辑公用模板"; otherwise only self-use can be chosen.
        /// </summary>
        private void frmCreateTemplate_Load(object sender, EventArgs e)
        {
            bool useStatusOfPublicTemplate = false;
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole != null)
            {
                clsGlobalRoleVO[] mm_arrRole = clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole;
                for (int i = 0; i < mm_arrRole.Length; i++)
                {
                    if (mm_arrRole[i].m_strNAME_VCHR == "编辑公用模板")
                    {
                        useStatusOfPublicTemplate = true;
                        break;
                    }
                }
            }
            if (!useStatusOfPublicTemplate )
            {
                m_rdbPublic.Enabled = false;
                m_rdbDepartment.Enabled = false;
            }
        }
    }
}
