/*
 * Maintains which ICD codes belong to each chronic disease type. A type tree, a searchable ICD
 * list and a grid of linked codes sit side by side, while a controller built with this control
 * does all loading, adding, deleting and saving. The handlers only check the current selections
 * and forward them, then filter the linked-code table by the selected tree node's Name. On load
 * the types, the full ICD list and the existing links are fetched in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{    
    public class ctlChronicDiseaseVindicate : UserControl, IWorkItem
    {        
        /// <summary>
        /// Static, so every instance of the control shares one patient value; setting it through
        /// any instance changes it for all.
        /// </summary>
        private static clsGlobalPatientBaseInfo_VO m_objGlobalPatient;       
        /// <summary>
        /// Created in the constructor and used by every handler; nothing reassigns it.
        /// </summary>
        private clsCtl_ChroniceDiseaseVindicate m_objController;
        private Button m_cmdExit;
        private Button m_cmdSave;
        private Button m_cmdDel;
        private Button m_cmdAdd;
        private GroupBox groupBox3;
        /// <summary>
        /// Internal rather than private, so other types in this assembly can reach this grid, as
        /// with m_dgvICD and m_tvInfectionType.
        /// </summary>
        internal DataGridView m_dgvInfectionICD;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private GroupBox groupBox2;
        private Button m_cmdReturn;
        private Button m_cmdFilter;
        private TextBox m_txtFilter;
        internal DataGridView m_dgvICD;
        private GroupBox groupBox1;
        internal TreeView m_tvInfectionType;
        private DataGridViewTextBoxColumn m_colICD;
        private DataGridViewTextBoxColumn m_colICDName;        

        #region 公开属性
        public clsGlobalPatientBaseInfo_VO m_ObjGlobalPatient
        {
            set
            {
                m_objGlobalPatient = value;
            }
            get
            {
                return m_objGlobalPatient;
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ctlChronicDiseaseVindicate()
        {
			InitializeComponent();
			// With auto-generation off, only the designer columns, bound by DataPropertyName,
			// appear; otherwise binding a table would add a column for each of its fields.
			m_dgvICD.AutoGenerateColumns = false;
			m_dgvInfectionICD.AutoGenerateColumns = false;
			// Built after InitializeComponent, so the grids and tree already exist when the
			// controller receives this control.
			m_objController = new clsCtl_ChroniceDiseaseVindicate(this);
		}

        #region 实现IWorkItem接口方法
        public void Activate()
        {
            
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Removes the control from the Controls of the form returned by FindForm, then disposes
        /// it. This expects the control to be hosted on a form as a direct child.
        /// </summary>
        public void Exit()
        {
            Form LFRM_Frame = this.FindForm();
            LFRM_Frame.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// Returns the control's Name, which the designer sets to "ctlChronicDiseaseVindicate".
        /// </summary>
        public string ItemName
        {
            get { return this.Name; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns AccessibleDescription, which the designer sets to this screen's caption.
        /// </summary>
        public string Title
        {
            get { return this.AccessibleDescription; }
        }
        #endregion

        /// <summary>
        /// 按键处理
        /// </summary>  
        public void onKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// 控件加载
        /// </summary>
        private void ctlChronicDiseaseVindicate_Load(object sender, EventArgs e)
        {
            // Calling m_mthGetICDCode with no argument fills the ICD list unfiltered.
            m_objController.m_mthGetInfectionType();
            m_objController.m_mthGetICDCode();
            m_objController.m_mthGetInfectionCode();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void m_cmdFilter_Click(object sender, EventArgs e)
        {
            String strSearch = m_txtFilter.Text.ToString();
            // An empty box does nothing; clearing a search is left to the restore button.
            if (String.IsNullOrEmpty(strSearch))
                return;
            m_objController.m_mthGetICDCode(strSearch);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void m_cmdReturn_Click(object sender, EventArgs e)
        {
            // The box is cleared first, so the query receives an empty string and the full ICD
            // list is restored.
            m_txtFilter.Text = "";
            String strSearch = m_txtFilter.Text;
            m_objController.m_mthGetICDCode(strSearch);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// 添加
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Adding needs at least one ICD row chosen in the right-hand grid.
            if (null == m_dgvICD.SelectedRows || m_dgvICD.SelectedRows.Count <= 0)
                return;
            // Only a leaf node is accepted; a node with children shows a warning. The leaf's Name
            // is then read as the numeric type id, and Convert.ToInt64 throws if it is not a
            // number.
            if (null == m_tvInfectionType.SelectedNode || (m_tvInfectionType.SelectedNode.Nodes != null && m_tvInfectionType.SelectedNode.Nodes.Count > 0))
            {
                MessageBox.Show("请选择子节点!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            m_objController.m_mthAddDataRow(m_dgvICD.SelectedRows, Convert.ToInt64(m_tvInfectionType.SelectedNode.Name));
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Deletion works on the rows selected in the linked-code grid, which allows one row at
            // a time because MultiSelect is off.
            if (null == m_dgvInfectionICD.SelectedRows || m_dgvInfectionICD.SelectedRows.Count <= 0)
                return;
            m_objController.m_mthDelDataRow(m_dgvInfectionICD.SelectedRows);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Saving is skipped until the linked-code grid has been bound.
            if (null == m_dgvInfectionICD.DataSource)
                return;
            m_objController.m_mthSave();
        }

        /// <summary>
        /// 树索引改变 
        /// </summary>
        private void m_tvInfectionType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (null == m_tvInfectionType.SelectedNode)
                return;
            // The filter string is built from the node's Name, so "12" gives "infectiondesease_int
            // = 12". A non-numeric Name makes the filter expression invalid.
            m_objController.m_dtInfectionICD.DefaultView.RowFilter = "infectiondesease_int = " + m_tvInfectionType.SelectedNode.Name;
        }

        /// <summary>
        /// 搜索框输入关键字
        /// </summary>
        private void m_txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the button, passing null arguments because the handler
            // ignores them.
            if (e.KeyCode == Keys.Return)
            {
                if (String.IsNullOrEmpty(m_txtFilter.Text))
                {
                    return;
                }
                m_cmdFilter_Click(null, null);
            }
        }

        #region Public_根据按钮鼠标事件改变.NET默认按钮样式
        /// <summary>
        /// 根据按钮鼠标事件改变.NET按钮默认样式_设置按钮鼠标移动时的动态颜色
        /// </summary>
        /// <param name="sender">The System.Object sender.</param>
        /// <param name="e">The System.Windows.Forms.MouseEventArgs.</param>
        public void m_button_setMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// 根据按钮鼠标事件改变.NET按钮默认样式_"设置按钮鼠标离开时的恢复的颜色"
        /// </summary>  
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// 根据按钮鼠标事件改变.NET按钮默认样式_设置按钮鼠标按下时的颜色改变 
        /// </summary>
        /// <param name="sender">The System.Object sender.</param>
        /// <param name="e">The System.Windows.Forms.MouseEventArgs.</param>
        private void m_button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        #endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The left grid binds to icd_code and icd_name, and the middle grid to icdcode_vchr and
		/// icdname_vchr. These field names must match the controller's tables.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChronicDiseaseVindicate));
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_dgvInfectionICD = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cmdReturn = new System.Windows.Forms.Button();
            this.m_cmdFilter = new System.Windows.Forms.Button();
            this.m_txtFilter = new System.Windows.Forms.TextBox();
            this.m_dgvICD = new System.Windows.Forms.DataGridView();
            this.m_colICD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colICDName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tvInfectionType = new System.Windows.Forms.TreeView();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInfectionICD)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvICD)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.Location = new System.Drawing.Point(519, 449);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(56, 34);
            this.m_cmdExit.TabIndex = 305;
            this.m_cmdExit.Text = "关闭";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(519, 396);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(56, 34);
            this.m_cmdSave.TabIndex = 306;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cmdDel.BackgroundImage")));
            this.m_cmdDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_cmdDel.FlatAppearance.BorderSize = 0;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Location = new System.Drawing.Point(519, 173);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(56, 24);
            this.m_cmdDel.TabIndex = 307;
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAdd.BackgroundImage")));
            this.m_cmdAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(166)))), ((int)(((byte)(209)))));
            this.m_cmdAdd.FlatAppearance.BorderSize = 0;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Location = new System.Drawing.Point(519, 131);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(56, 24);
            this.m_cmdAdd.TabIndex = 308;
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.m_dgvInfectionICD);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox3.Location = new System.Drawing.Point(217, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 555);
            this.groupBox3.TabIndex = 304;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "对应的ICD码";
            // 
            // m_dgvInfectionICD
            // 
            this.m_dgvInfectionICD.AllowUserToAddRows = false;
            this.m_dgvInfectionICD.AllowUserToDeleteRows = false;
            this.m_dgvInfectionICD.AllowUserToResizeColumns = false;
            this.m_dgvInfectionICD.AllowUserToResizeRows = false;
            this.m_dgvInfectionICD.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvInfectionICD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvInfectionICD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvInfectionICD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.m_dgvInfectionICD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvInfectionICD.EnableHeadersVisualStyles = false;
            this.m_dgvInfectionICD.Location = new System.Drawing.Point(3, 22);
            this.m_dgvInfectionICD.MultiSelect = false;
            this.m_dgvInfectionICD.Name = "m_dgvInfectionICD";
            this.m_dgvInfectionICD.ReadOnly = true;
            this.m_dgvInfectionICD.RowHeadersVisible = false;
            this.m_dgvInfectionICD.RowTemplate.Height = 23;
            this.m_dgvInfectionICD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInfectionICD.Size = new System.Drawing.Size(290, 530);
            this.m_dgvInfectionICD.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "icdcode_vchr";
            this.dataGridViewTextBoxColumn1.HeaderText = "ICD码";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 75;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "icdname_vchr";
            this.dataGridViewTextBoxColumn2.HeaderText = "疾病名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 190;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cmdReturn);
            this.groupBox2.Controls.Add(this.m_cmdFilter);
            this.groupBox2.Controls.Add(this.m_txtFilter);
            this.groupBox2.Controls.Add(this.m_dgvICD);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(581, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(294, 585);
            this.groupBox2.TabIndex = 303;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ICD--疾病";
            // 
            // m_cmdReturn
            // 
            this.m_cmdReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdReturn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdReturn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdReturn.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdReturn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdReturn.Location = new System.Drawing.Point(225, 17);
            this.m_cmdReturn.Name = "m_cmdReturn";
            this.m_cmdReturn.Size = new System.Drawing.Size(60, 34);
            this.m_cmdReturn.TabIndex = 301;
            this.m_cmdReturn.Text = "还原";
            this.m_cmdReturn.UseVisualStyleBackColor = true;
            this.m_cmdReturn.Click += new System.EventHandler(this.m_cmdReturn_Click);
            this.m_cmdReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdReturn.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdReturn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdFilter
            // 
            this.m_cmdFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdFilter.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFilter.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdFilter.Location = new System.Drawing.Point(158, 17);
            this.m_cmdFilter.Name = "m_cmdFilter";
            this.m_cmdFilter.Size = new System.Drawing.Size(60, 34);
            this.m_cmdFilter.TabIndex = 300;
            this.m_cmdFilter.Text = "搜索";
            this.m_cmdFilter.UseVisualStyleBackColor = true;
            this.m_cmdFilter.Click += new System.EventHandler(this.m_cmdFilter_Click);
            this.m_cmdFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdFilter.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdFilter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtFilter
            // 
            this.m_txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtFilter.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtFilter.Location = new System.Drawing.Point(4, 21);
            this.m_txtFilter.Name = "m_txtFilter";
            this.m_txtFilter.Size = new System.Drawing.Size(148, 26);
            this.m_txtFilter.TabIndex = 2;
            this.m_txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFilter_KeyDown);
            // 
            // m_dgvICD
            // 
            this.m_dgvICD.AllowUserToAddRows = false;
            this.m_dgvICD.AllowUserToDeleteRows = false;
            this.m_dgvICD.AllowUserToResizeColumns = false;
            this.m_dgvICD.AllowUserToResizeRows = false;
            this.m_dgvICD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvICD.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvICD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvICD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvICD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colICD,
            this.m_colICDName});
            this.m_dgvICD.EnableHeadersVisualStyles = false;
            this.m_dgvICD.Location = new System.Drawing.Point(4, 56);
            this.m_dgvICD.Name = "m_dgvICD";
            this.m_dgvICD.ReadOnly = true;
            this.m_dgvICD.RowHeadersVisible = false;
            this.m_dgvICD.RowTemplate.Height = 23;
            this.m_dgvICD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvICD.Size = new System.Drawing.Size(284, 510);
            this.m_dgvICD.TabIndex = 1;
            // 
            // m_colICD
            // 
            this.m_colICD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_colICD.DataPropertyName = "icd_code";
            this.m_colICD.HeaderText = "ICD码";
            this.m_colICD.Name = "m_colICD";
            this.m_colICD.ReadOnly = true;
            this.m_colICD.Width = 72;
            // 
            // m_colICDName
            // 
            this.m_colICDName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_colICDName.DataPropertyName = "icd_name";
            this.m_colICDName.HeaderText = "疾病名称";
            this.m_colICDName.Name = "m_colICDName";
            this.m_colICDName.ReadOnly = true;
            this.m_colICDName.Width = 90;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_tvInfectionType);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 555);
            this.groupBox1.TabIndex = 302;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "慢病类型";
            // 
            // m_tvInfectionType
            // 
            this.m_tvInfectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvInfectionType.FullRowSelect = true;
            this.m_tvInfectionType.HideSelection = false;
            this.m_tvInfectionType.HotTracking = true;
            this.m_tvInfectionType.Location = new System.Drawing.Point(3, 22);
            this.m_tvInfectionType.Name = "m_tvInfectionType";
            this.m_tvInfectionType.Size = new System.Drawing.Size(208, 530);
            this.m_tvInfectionType.TabIndex = 0;
            this.m_tvInfectionType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvInfectionType_AfterSelect);
            // 
            // ctlChronicDiseaseVindicate
            // 
            this.AccessibleDescription = "慢病病种维护";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_cmdDel);
            this.Controls.Add(this.m_cmdAdd);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlChronicDiseaseVindicate";
            this.Size = new System.Drawing.Size(875, 555);
            this.Load += new System.EventHandler(this.ctlChronicDiseaseVindicate_Load);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInfectionICD)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvICD)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
