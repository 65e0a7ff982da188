/*
 * Provides an MDI child form for editing the ICD-10 disease dictionary: a tree of disease
 * categories on the left, and on the right two symptom lists plus four text tabs for the selected
 * disease. The tree is filled lazily by clsICD10InfDomain when a node carrying a single
 * placeholder child is expanded. Selecting a node moves its linked symptoms from the all-symptoms
 * list into the selected list and loads the four description texts, using a hashtable keyed by
 * symptom ID to find items in the left list. Save first rewrites every symptom link for the node's
 * ICD ID from the selected list, then stores the four texts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
	/// <summary>
	/// frmIllnessDesc 的摘要说明。
	/// </summary>
	public class frmIllnessDesc : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		private System.Windows.Forms.TreeView m_trvICD10Category;
		private System.Windows.Forms.GroupBox groupBox1;
		private clsICD10InfDomain m_objclsICD10InfDomain;
		private clsIllnessQueryDomain	m_objIllnessQueryDomain;
		private clsIllnessDescDomain m_objIllnessDescDomain;
		/// <summary>
		/// Maps a symptom ID string to its ListViewItem in m_lsvSymptom, so AfterSelect can look up
		/// an item's current Index and remove it; entries are added by the "ALL" load and whenever
		/// a symptom is moved back to the left.
		/// </summary>
		private System.Collections.Hashtable m_HasListVeiwItems;
		private System.Drawing.Color m_SelectColor;
		private System.Drawing.Color m_NoSelectColor;
		/// <summary>
		/// Set to Blue in Load; m_cmdAdd_Click only adds a symptom when the selected tree node's
		/// ForeColor equals this color.
		/// </summary>
		private System.Drawing.Color m_colorIllnessSort;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Holds "$"-separated child indexes for preselecting a tree node when the form opens; the
		/// last segment indexes the root collection, and an empty string skips preselection.
		/// </summary>
		private string m_strPath = "";
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ListView m_lsvSymptomSelect;
		private System.Windows.Forms.ListView m_lsvSymptom;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.TabControl page1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox m_txtSummarize;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TextBox m_txtCureMethod;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox m_txtClinicBehave;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TextBox m_txtPreventMeasure;
		private System.Windows.Forms.Button m_cmdAdd;
		private System.Windows.Forms.Button m_cmdDel;
		private System.Windows.Forms.Button m_cmdSave;
		private System.Windows.Forms.Button m_cmdCancel;
		private clsIssnessSymParaDomain m_objIssnessSymParaDomain;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmIllnessDesc()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The hashtable has to exist before Load fills it through m_mthLoadIllnessSymptom.
			m_HasListVeiwItems = new Hashtable(); 
		}

		public frmIllnessDesc(string p_strPath):this()
		{
			m_strPath = p_strPath;
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmIllnessDesc));
			this.m_trvICD10Category = new System.Windows.Forms.TreeView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_cmdAdd = new System.Windows.Forms.Button();
			this.m_lsvSymptom = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.m_lsvSymptomSelect = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.m_cmdDel = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.m_cmdSave = new System.Windows.Forms.Button();
			this.m_cmdCancel = new System.Windows.Forms.Button();
			this.page1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.m_txtSummarize = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.m_txtCureMethod = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.m_txtClinicBehave = new System.Windows.Forms.TextBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.m_txtPreventMeasure = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.groupBox1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.page1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_trvICD10Category
			// 
			this.m_trvICD10Category.BackColor = System.Drawing.Color.White;
			this.m_trvICD10Category.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_trvICD10Category.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_trvICD10Category.ForeColor = System.Drawing.Color.Black;
			this.m_trvICD10Category.HideSelection = false;
			this.m_trvICD10Category.ImageIndex = -1;
			this.m_trvICD10Category.Location = new System.Drawing.Point(0, 0);
			this.m_trvICD10Category.Name = "m_trvICD10Category";
			this.m_trvICD10Category.SelectedImageIndex = -1;
			this.m_trvICD10Category.Size = new System.Drawing.Size(308, 673);
			this.m_trvICD10Category.TabIndex = 161;
			this.m_trvICD10Category.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_trvICD10Category_AfterExpand);
			this.m_trvICD10Category.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvICD10Category_AfterSelect);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_cmdAdd);
			this.groupBox1.Controls.Add(this.m_lsvSymptom);
			this.groupBox1.Controls.Add(this.m_lsvSymptomSelect);
			this.groupBox1.Controls.Add(this.m_cmdDel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(484, 264);
			this.groupBox1.TabIndex = 162;
			this.groupBox1.TabStop = false;
			// 
			// m_cmdAdd
			// 
			this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdAdd.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdAdd.Location = new System.Drawing.Point(200, 82);
			this.m_cmdAdd.Name = "m_cmdAdd";
			this.m_cmdAdd.Size = new System.Drawing.Size(92, 32);
			this.m_cmdAdd.TabIndex = 169;
			this.m_cmdAdd.Text = "添加(&A)>>";
			this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
			// 
			// m_lsvSymptom
			// 
			this.m_lsvSymptom.AllowColumnReorder = true;
			this.m_lsvSymptom.BackColor = System.Drawing.Color.White;
			this.m_lsvSymptom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader1});
			this.m_lsvSymptom.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lsvSymptom.ForeColor = System.Drawing.Color.Black;
			this.m_lsvSymptom.FullRowSelect = true;
			this.m_lsvSymptom.GridLines = true;
			this.m_lsvSymptom.HideSelection = false;
			this.m_lsvSymptom.Location = new System.Drawing.Point(16, 28);
			this.m_lsvSymptom.MultiSelect = false;
			this.m_lsvSymptom.Name = "m_lsvSymptom";
			this.m_lsvSymptom.Size = new System.Drawing.Size(180, 228);
			this.m_lsvSymptom.TabIndex = 168;
			this.m_lsvSymptom.View = System.Windows.Forms.View.Details;
			this.m_lsvSymptom.DoubleClick += new System.EventHandler(this.m_cmdAdd_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "所有症状";
			this.columnHeader1.Width = 173;
			// 
			// m_lsvSymptomSelect
			// 
			this.m_lsvSymptomSelect.AllowColumnReorder = true;
			this.m_lsvSymptomSelect.BackColor = System.Drawing.Color.White;
			this.m_lsvSymptomSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnHeader2});
			this.m_lsvSymptomSelect.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lsvSymptomSelect.ForeColor = System.Drawing.Color.Black;
			this.m_lsvSymptomSelect.FullRowSelect = true;
			this.m_lsvSymptomSelect.GridLines = true;
			this.m_lsvSymptomSelect.HideSelection = false;
			this.m_lsvSymptomSelect.Location = new System.Drawing.Point(296, 28);
			this.m_lsvSymptomSelect.MultiSelect = false;
			this.m_lsvSymptomSelect.Name = "m_lsvSymptomSelect";
			this.m_lsvSymptomSelect.Size = new System.Drawing.Size(180, 228);
			this.m_lsvSymptomSelect.TabIndex = 160;
			this.m_lsvSymptomSelect.View = System.Windows.Forms.View.Details;
			this.m_lsvSymptomSelect.DoubleClick += new System.EventHandler(this.m_cmdDel_Click);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "该疾病对应症状";
			this.columnHeader2.Width = 174;
			// 
			// m_cmdDel
			// 
			this.m_cmdDel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdDel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdDel.Location = new System.Drawing.Point(200, 150);
			this.m_cmdDel.Name = "m_cmdDel";
			this.m_cmdDel.Size = new System.Drawing.Size(92, 32);
			this.m_cmdDel.TabIndex = 169;
			this.m_cmdDel.Text = "<<移除(&R)";
			this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.m_cmdSave);
			this.panel4.Controls.Add(this.m_cmdCancel);
			this.panel4.Controls.Add(this.page1);
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(308, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(484, 673);
			this.panel4.TabIndex = 165;
			// 
			// m_cmdSave
			// 
			this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdSave.Location = new System.Drawing.Point(288, 576);
			this.m_cmdSave.Name = "m_cmdSave";
			this.m_cmdSave.Size = new System.Drawing.Size(92, 32);
			this.m_cmdSave.TabIndex = 171;
			this.m_cmdSave.Text = "保存(&S)";
			this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdCancel.Location = new System.Drawing.Point(388, 576);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Size = new System.Drawing.Size(92, 32);
			this.m_cmdCancel.TabIndex = 170;
			this.m_cmdCancel.Text = "取消(&C)";
			this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
			// 
			// page1
			// 
			this.page1.Controls.Add(this.tabPage1);
			this.page1.Controls.Add(this.tabPage3);
			this.page1.Controls.Add(this.tabPage2);
			this.page1.Controls.Add(this.tabPage4);
			this.page1.Location = new System.Drawing.Point(12, 280);
			this.page1.Name = "page1";
			this.page1.SelectedIndex = 0;
			this.page1.Size = new System.Drawing.Size(468, 284);
			this.page1.TabIndex = 165;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(102)), ((System.Byte)(153)));
			this.tabPage1.Controls.Add(this.m_txtSummarize);
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(460, 257);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "疾病综述";
			// 
			// m_txtSummarize
			// 
			this.m_txtSummarize.BackColor = System.Drawing.Color.White;
			this.m_txtSummarize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txtSummarize.ForeColor = System.Drawing.Color.Black;
			this.m_txtSummarize.Location = new System.Drawing.Point(0, 0);
			this.m_txtSummarize.Multiline = true;
			this.m_txtSummarize.Name = "m_txtSummarize";
			this.m_txtSummarize.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_txtSummarize.Size = new System.Drawing.Size(460, 257);
			this.m_txtSummarize.TabIndex = 166;
			this.m_txtSummarize.Text = "";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(102)), ((System.Byte)(153)));
			this.tabPage3.Controls.Add(this.m_txtCureMethod);
			this.tabPage3.Location = new System.Drawing.Point(4, 23);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(460, 257);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "治疗方法";
			this.tabPage3.Visible = false;
			// 
			// m_txtCureMethod
			// 
			this.m_txtCureMethod.BackColor = System.Drawing.Color.White;
			this.m_txtCureMethod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txtCureMethod.ForeColor = System.Drawing.Color.Black;
			this.m_txtCureMethod.Location = new System.Drawing.Point(0, 0);
			this.m_txtCureMethod.Multiline = true;
			this.m_txtCureMethod.Name = "m_txtCureMethod";
			this.m_txtCureMethod.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_txtCureMethod.Size = new System.Drawing.Size(460, 257);
			this.m_txtCureMethod.TabIndex = 167;
			this.m_txtCureMethod.Text = "";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(102)), ((System.Byte)(153)));
			this.tabPage2.Controls.Add(this.m_txtClinicBehave);
			this.tabPage2.Location = new System.Drawing.Point(4, 23);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(460, 257);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "临床表现";
			this.tabPage2.Visible = false;
			// 
			// m_txtClinicBehave
			// 
			this.m_txtClinicBehave.BackColor = System.Drawing.Color.White;
			this.m_txtClinicBehave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txtClinicBehave.ForeColor = System.Drawing.Color.Black;
			this.m_txtClinicBehave.Location = new System.Drawing.Point(0, 0);
			this.m_txtClinicBehave.Multiline = true;
			this.m_txtClinicBehave.Name = "m_txtClinicBehave";
			this.m_txtClinicBehave.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_txtClinicBehave.Size = new System.Drawing.Size(460, 257);
			this.m_txtClinicBehave.TabIndex = 167;
			this.m_txtClinicBehave.Text = "";
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(102)), ((System.Byte)(153)));
			this.tabPage4.Controls.Add(this.m_txtPreventMeasure);
			this.tabPage4.Location = new System.Drawing.Point(4, 23);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(460, 257);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "预防措施";
			this.tabPage4.Visible = false;
			// 
			// m_txtPreventMeasure
			// 
			this.m_txtPreventMeasure.BackColor = System.Drawing.Color.White;
			this.m_txtPreventMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txtPreventMeasure.ForeColor = System.Drawing.Color.Black;
			this.m_txtPreventMeasure.Location = new System.Drawing.Point(0, 0);
			this.m_txtPreventMeasure.Multiline = true;
			this.m_txtPreventMeasure.Name = "m_txtPreventMeasure";
			this.m_txtPreventMeasure.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_txtPreventMeasure.Size = new System.Drawing.Size(460, 257);
			this.m_txtPreventMeasure.TabIndex = 167;
			this.m_txtPreventMeasure.Text = "";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(308, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 673);
			this.splitter1.TabIndex = 166;
			this.splitter1.TabStop = false;
			// 
			// frmIllnessDesc
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(792, 673);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.m_trvICD10Category);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmIllnessDesc";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "国际疾病分类(ICD10)";
			this.Load += new System.EventHandler(this.frmIllnessDesc_Load);
			this.groupBox1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.page1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmIllnessDesc_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			m_SelectColor = System.Drawing.Color.Red;
			m_NoSelectColor = System.Drawing.Color.Black;
			m_colorIllnessSort = System.Drawing.Color.Blue;
			// The root is tagged "KEY" and gets one placeholder child so it can be expanded;
			// AfterExpand treats a lone child as that placeholder and loads the real children.
			TreeNode p_objClassNode = m_trvICD10Category.Nodes.Add("国际疾病分类");
			p_objClassNode.Tag = "KEY";
			p_objClassNode.Nodes.Add("虚拟节点");
			//实例化域对象
			m_objclsICD10InfDomain = new clsICD10InfDomain();
			m_objIllnessQueryDomain = new clsIllnessQueryDomain();
			m_objIllnessDescDomain = new clsIllnessDescDomain();
			m_objIssnessSymParaDomain = new clsIssnessSymParaDomain();
			// Fills the left list and the hashtable with every symptom. Hashtable.Add throws on a
			// duplicate key, so a repeated Symptom_ID in the result would raise an exception here.
			this.m_mthLoadIllnessSymptom("ALL",this.m_lsvSymptom);
			//显示窗体
			this.Show();
			// Shows and paints the form before the slower tree expansion below runs.
			Application.DoEvents();
			m_trvICD10Category.BeginUpdate();
			// Expanding the root fires AfterExpand, which loads the top-level disease categories.
			m_trvICD10Category.Nodes[0].Expand();
			m_trvICD10Category.EndUpdate();
			//光标还原为默认状态
			this.Cursor = Cursors.Default;
			//如果是编辑疾病常识时候传进来Path 
			if(m_strPath.Trim().Length!=0)
			{
				TreeNode treenode = null;
				// Example: "2$0$0" splits to {"2","0","0"}: start at Nodes[0], then child 0, then
				// child 2. Each Expand fills the children before the next index is used, and each
				// assignment to SelectedNode fires AfterSelect, so the deepest node ends up
				// selected.
				string[] sInf = m_strPath.Split("$".ToCharArray());
				//获取根节点
				treenode = m_trvICD10Category.Nodes[int.Parse(sInf[sInf.Length-1])];
				//展开根节点下的各个节点
				for(int i = sInf.Length-2;i>=0;i--)
				{
					treenode = treenode.Nodes[int.Parse(sInf[i])];
					treenode.Expand();
					m_trvICD10Category.SelectedNode = treenode;
				}				
			}
		}

		private void m_trvICD10Category_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			string[] p_objArrString;
			// A count of exactly one is taken to mean that only the placeholder child is present.
			int p_j = e.Node.GetNodeCount(false);
			if(p_j==1)//只有一个子节点且为虚拟节点
			{
				p_objArrString = e.Node.Tag.ToString().Split("$".ToCharArray());
				if(e.Node.Tag.ToString()=="KEY")
				{
					//根节点下显示树下根节点（即疾病大类）
					m_objclsICD10InfDomain.m_mthShowIllnessList(e.Node.Tag.ToString(),e.Node);
				}
				else	//父节点为疾病类型
				{
					// For non-root nodes, the second "$" segment of the Tag is passed as the
					// parent key.
					m_objclsICD10InfDomain.m_mthShowIllnessList(p_objArrString[1],e.Node);
				}
			}
		}

		/// <summary>
		/// "ALL" (compared case-insensitively) loads every symptom with an empty filter and
		/// registers each item in the hashtable. Any other value is used as an ICD ID, and those
		/// items are not registered. The list is cleared first in both cases.
		/// </summary>
		private void m_mthLoadIllnessSymptom(string p_strParameter,System.Windows.Forms.ListView p_lsvShowData)
		{
			DataTable p_objTable = null;
			long p_lngRes;
			p_lsvShowData.Items.Clear();
			if(p_strParameter.ToUpper()=="ALL")
			{
				p_lngRes = m_objIllnessQueryDomain.m_lngGetIllnessSymptomInf("",ref p_objTable);
				if(p_objTable!=null && p_objTable.Rows.Count>0)
				{
					for(int i = 0;i<=p_objTable.Rows.Count-1;i++)
					{
						ListViewItem item = p_lsvShowData.Items.Add(p_objTable.Rows[i]["Name"].ToString());
						item.Tag=p_objTable.Rows[i]["Symptom_ID"].ToString();
						//维护过滤列表
						m_HasListVeiwItems.Add(item.Tag.ToString(),item);
					}
				}
				p_lsvShowData.Sorting=SortOrder.Ascending;
			}
			else
			{
				p_lngRes = m_objIllnessQueryDomain.m_lngGetIllnessSymptomInf(p_strParameter,ref p_objTable);
				if(p_objTable!=null && p_objTable.Rows.Count>0)
				{
					for(int i = 0;i<=p_objTable.Rows.Count-1;i++)
					{
						ListViewItem item = p_lsvShowData.Items.Add(p_objTable.Rows[i]["Name"].ToString());
						item.Tag=p_objTable.Rows[i]["Symptom_ID"].ToString();
					}
				}
				
			}
		}

		private void m_trvICD10Category_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			//如果选取了非标题节点则在右边显示症状
			if (e.Node.Tag.ToString().ToUpper()=="KEY")
				return;
			string[] p_strICDIDArray = e.Node.Tag.ToString().Split("$".ToCharArray());
			ListViewItem item =null;
			//突右边和左边合并，同时从过滤列表中移除该症状
			for(int i=0;i<=m_lsvSymptomSelect.Items.Count-1;i++)
			{
				item = m_lsvSymptom.Items.Add(m_lsvSymptomSelect.Items[i].Text);
				item.Tag = m_lsvSymptomSelect.Items[i].Tag.ToString();
				m_HasListVeiwItems.Remove(item.Tag.ToString());
				m_HasListVeiwItems.Add(item.Tag.ToString(),item);
			}
			//重新加载右边的值
			this.m_mthLoadIllnessSymptom(p_strICDIDArray[p_strICDIDArray.Length-1],this.m_lsvSymptomSelect);
			//将右边的症状移除左边
			for(int j=m_lsvSymptomSelect.Items.Count-1;j>=0;j--)
			{
				// Each removal reads the item's Index at that moment, so earlier removals do not
				// shift the positions that later ones use.
				this.m_lsvSymptom.Items.RemoveAt(((ListViewItem)(m_HasListVeiwItems[m_lsvSymptomSelect.Items[j].Tag.ToString()])).Index);
			}
			// The last "$" segment of a node's Tag is its ICD ID.
			this.m_mthGetIllnessDesc(p_strICDIDArray[p_strICDIDArray.Length-1]);
		}

		private void m_cmdAdd_Click(object sender, System.EventArgs e)
		{
			if(m_trvICD10Category.SelectedNode!=null)
			{
				if (m_trvICD10Category.SelectedNode.ForeColor!=m_colorIllnessSort)
				return;
				if(m_lsvSymptom.SelectedItems.Count>0)
				{
					ListViewItem item = m_lsvSymptomSelect.Items.Add(m_lsvSymptom.SelectedItems[0].Text);
					item.Tag =m_lsvSymptom.SelectedItems[0].Tag;
					string[] p_strParaIDArray = m_trvICD10Category.SelectedNode.Tag.ToString().Split("$".ToCharArray());
					// Calls the relation domain with true at the moment of the click, not on Save.
					m_objIssnessSymParaDomain.m_lngSaveIllnessSymptomRelation(p_strParaIDArray[p_strParaIDArray.Length-1],item.Tag.ToString(),true);
					m_lsvSymptom.SelectedItems[0].Remove();
				}
			}

		}

		private void m_cmdDel_Click(object sender, System.EventArgs e)
		{
			//把该症状是移出来，并且从过滤列表中移除
			if( m_lsvSymptomSelect.SelectedItems.Count>0)
			{
				// Moving a symptom back only changes the lists; the link is rewritten when Save
				// runs. The item is re-registered so a later node selection can find it.
				ListViewItem item = m_lsvSymptom.Items.Add(m_lsvSymptomSelect.SelectedItems[0].Text);
				item.Tag =m_lsvSymptomSelect.SelectedItems[0].Tag;
				this.m_HasListVeiwItems.Remove(item.Tag.ToString());
				this.m_HasListVeiwItems.Add(item.Tag.ToString(),item);
				m_lsvSymptomSelect.SelectedItems[0].Remove();
			}

		}

		private void m_mthGetIllnessDesc(string p_Icd_Id)
		{
			DataTable m_dtbIllnessDesc = null;
			// If several rows come back, the loop leaves the texts from the last row.
			m_objIllnessDescDomain.m_lngGetIllnessDesc(p_Icd_Id,ref m_dtbIllnessDesc);
			if(m_dtbIllnessDesc!=null && m_dtbIllnessDesc.Rows.Count>0)
			{
				for(int i=0;i<=m_dtbIllnessDesc.Rows.Count-1;i++)
				{
					this.m_txtSummarize.Text = m_dtbIllnessDesc.Rows[i]["IllnessSummarize"].ToString();
					this.m_txtClinicBehave.Text = m_dtbIllnessDesc.Rows[i]["ClinicBehave"].ToString();
					this.m_txtCureMethod.Text = m_dtbIllnessDesc.Rows[i]["CureMethod"].ToString();
					this.m_txtPreventMeasure.Text = m_dtbIllnessDesc.Rows[i]["PreventMeasure"].ToString();
				}
			}
			else
			{	
				// A disease with no stored description shows empty tabs rather than the previous
				// node's text.
				this.m_txtSummarize.Text = "";
				this.m_txtClinicBehave.Text = "";
				this.m_txtCureMethod.Text = "";
				this.m_txtPreventMeasure.Text = "";
			}
		}

		private void m_mthSaveIllnessSymptomRelation()
		{
			string p_strICD_ID;
			string p_strSymptom_ID;
			string[] p_strParaIDArray = this.m_trvICD10Category.SelectedNode.Tag.ToString().Split("$".ToCharArray());
			p_strICD_ID = p_strParaIDArray[p_strParaIDArray.Length-1];
			// Deletes all existing links for this ICD ID before re-inserting one per item in the
			// selected list.
			this.m_objIllnessDescDomain.m_lngDelIllnessSymptomRelationInf(p_strICD_ID);
			for(int j=0;j<=this.m_lsvSymptomSelect.Items.Count-1;j++)
			{
				p_strSymptom_ID=this.m_lsvSymptomSelect.Items[j].Tag.ToString();
				m_objIllnessDescDomain.m_lngSaveIllnessSymptomRelationInf(p_strICD_ID,p_strSymptom_ID);
			}
		}

		private void m_mthSaveIllnessDesc()
		{
			string[] p_strDescArray =new string[4];
			string p_strICD_ID;
			string[] p_strParaIDArray = this.m_trvICD10Category.SelectedNode.Tag.ToString().Split("$".ToCharArray());
			p_strICD_ID = p_strParaIDArray[p_strParaIDArray.Length-1];
			// Single quotes are doubled in all four texts before they are passed to the domain
			// object.
			p_strDescArray[0] = this.m_txtSummarize.Text.Replace("'","''");
			p_strDescArray[1] = this.m_txtClinicBehave.Text.Replace("'","''");
			p_strDescArray[2] = this.m_txtCureMethod.Text.Replace("'","''");
			p_strDescArray[3] = this.m_txtPreventMeasure.Text.Replace("'","''");
			this.m_objIllnessDescDomain.m_lngSaveIllnessDesc(p_strICD_ID,p_strDescArray);
		}

		private void m_cmdSave_Click(object sender, System.EventArgs e)
		{
			// With no node selected, nothing is saved. Otherwise the symptom links are saved
			// before the description texts.
			if(this.m_trvICD10Category.SelectedNode==null)
				return;
			this.m_mthSaveIllnessSymptomRelation();
			this.m_mthSaveIllnessDesc();
		}

		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Closes the form without saving any pending edits.
			base.Close();
		}
	}
}
