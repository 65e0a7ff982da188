/*
 * A Windows Forms MDI child that edits links between ICD-10 disease nodes and symptoms through two
 * tabs. On the first tab, the user picks a disease in a lazily loaded tree and moves symptoms
 * between an available list and a linked list. On the second tab, the user picks a symptom and
 * toggles diseases in a second tree. Each change is saved immediately through
 * clsIssnessSymParaDomain. A tree node's ForeColor serves as state: blue marks a disease that can
 * be linked, and red marks one already linked to the chosen symptom. A Hashtable keyed by symptom
 * id lets the first tab find an item in the available list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
namespace jalmeDor.Pub.DictionaryTool.Gui
{
	/// <summary>
	/// 疾病 症状对应关系
	/// </summary>
	public class frmIssnessSymptomParallelism : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		private System.Windows.Forms.TabPage m_tabIssnessToSymptom;
		private System.Windows.Forms.TreeView m_trvICD10Category;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabControl m_tabSymptomToIssness;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView m_lsvSymptomSelect;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView m_lsvSymptom;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Node colours are compared by equality in the click and double-click handlers, so these
		/// values decide which nodes can be linked or unlinked, not just how they look.
		/// </summary>
		private System.Drawing.Color m_SelectColor;
		private System.Drawing.Color m_NoSelectColor;
		private System.Drawing.Color m_colorIllnessSort;
		/// <summary>
		/// Maps a Symptom_ID string to its ListViewItem in m_lsvSymptom, so a symptom can be
		/// located and removed by index when a disease's linked symptoms are loaded.
		/// </summary>
		private System.Collections.Hashtable m_HasListVeiwItems;
		private clsICD10InfDomain m_objclsICD10InfDomain;
		private clsIllnessQueryDomain m_objIllnessQueryDomain;
		private clsIllnessDescDomain m_objIllnessDescDomain;
		private clsIssnessSymParaDomain m_objIssnessSymParaDomain;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.TreeView m_trvICD10Category_Symptom;
		private System.Windows.Forms.ListView m_lsvSymptomAll;
		private System.Windows.Forms.ListView m_lsvICD10Category_Select;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.Button m_cmdAdd;
		private System.Windows.Forms.Button m_cmdDel;

		private System.Windows.Forms.Button buttonXP1;
		private System.Windows.Forms.Button buttonXP2; 
		private System.Windows.Forms.Button m_cmdCancel;
		private clsRepositoryMaintenanceDomain m_objRepositoryMaintenanceDomain;
		private System.ComponentModel.Container components = null;
		public frmIssnessSymptomParallelism()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Created here rather than in Load because m_mthLoadIllnessSymptom adds to it during
			// Load.
			m_HasListVeiwItems = new Hashtable();
			m_objRepositoryMaintenanceDomain=new clsRepositoryMaintenanceDomain();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tabIssnessToSymptom = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_cmdAdd = new System.Windows.Forms.Button();
			this.m_lsvSymptom = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.m_lsvSymptomSelect = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.m_cmdDel = new System.Windows.Forms.Button();
			this.m_trvICD10Category = new System.Windows.Forms.TreeView();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonXP1 = new System.Windows.Forms.Button();
			this.buttonXP2 = new System.Windows.Forms.Button();
			this.m_trvICD10Category_Symptom = new System.Windows.Forms.TreeView();
			this.m_lsvICD10Category_Select = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.m_lsvSymptomAll = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.m_tabSymptomToIssness = new System.Windows.Forms.TabControl();
			this.label1 = new System.Windows.Forms.Label();
			this.m_cmdCancel = new System.Windows.Forms.Button();
			this.m_tabIssnessToSymptom.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.m_tabSymptomToIssness.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tabIssnessToSymptom
			// 
			this.m_tabIssnessToSymptom.BackColor = System.Drawing.SystemColors.Control;
			this.m_tabIssnessToSymptom.Controls.Add(this.groupBox1);
			this.m_tabIssnessToSymptom.Controls.Add(this.m_trvICD10Category);
			this.m_tabIssnessToSymptom.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_tabIssnessToSymptom.ForeColor = System.Drawing.Color.White;
			this.m_tabIssnessToSymptom.Location = new System.Drawing.Point(4, 25);
			this.m_tabIssnessToSymptom.Name = "m_tabIssnessToSymptom";
			this.m_tabIssnessToSymptom.Size = new System.Drawing.Size(780, 515);
			this.m_tabIssnessToSymptom.TabIndex = 0;
			this.m_tabIssnessToSymptom.Text = "疾病对应症状";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(236, -4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(536, 508);
			this.groupBox1.TabIndex = 163;
			this.groupBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.m_cmdAdd);
			this.panel1.Controls.Add(this.m_lsvSymptom);
			this.panel1.Controls.Add(this.m_lsvSymptomSelect);
			this.panel1.Controls.Add(this.m_cmdDel);
			this.panel1.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.panel1.Location = new System.Drawing.Point(4, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(524, 484);
			this.panel1.TabIndex = 3;
			// 
			// m_cmdAdd
			// 
			this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdAdd.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_cmdAdd.ForeColor = System.Drawing.Color.Black;
			this.m_cmdAdd.Location = new System.Drawing.Point(220, 156);
			this.m_cmdAdd.Name = "m_cmdAdd";
			this.m_cmdAdd.Size = new System.Drawing.Size(88, 32);
			this.m_cmdAdd.TabIndex = 169;
			this.m_cmdAdd.Text = "添加(&A)>>";
			this.m_cmdAdd.UseVisualStyleBackColor = false;
			this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
			// 
			// m_lsvSymptom
			// 
			this.m_lsvSymptom.AllowColumnReorder = true;
			this.m_lsvSymptom.BackColor = System.Drawing.Color.White;
			this.m_lsvSymptom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1});
			this.m_lsvSymptom.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lsvSymptom.ForeColor = System.Drawing.Color.Black;
			this.m_lsvSymptom.FullRowSelect = true;
			this.m_lsvSymptom.GridLines = true;
			this.m_lsvSymptom.HideSelection = false;
			this.m_lsvSymptom.Location = new System.Drawing.Point(8, 12);
			this.m_lsvSymptom.MultiSelect = false;
			this.m_lsvSymptom.Name = "m_lsvSymptom";
			this.m_lsvSymptom.Size = new System.Drawing.Size(208, 460);
			this.m_lsvSymptom.TabIndex = 168;
			this.m_lsvSymptom.UseCompatibleStateImageBehavior = false;
			this.m_lsvSymptom.View = System.Windows.Forms.View.Details;
			this.m_lsvSymptom.DoubleClick += new System.EventHandler(this.m_cmdAdd_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "可选症状";
			this.columnHeader1.Width = 200;
			// 
			// m_lsvSymptomSelect
			// 
			this.m_lsvSymptomSelect.AllowColumnReorder = true;
			this.m_lsvSymptomSelect.BackColor = System.Drawing.Color.White;
			this.m_lsvSymptomSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader2});
			this.m_lsvSymptomSelect.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lsvSymptomSelect.ForeColor = System.Drawing.Color.Black;
			this.m_lsvSymptomSelect.FullRowSelect = true;
			this.m_lsvSymptomSelect.GridLines = true;
			this.m_lsvSymptomSelect.HideSelection = false;
			this.m_lsvSymptomSelect.Location = new System.Drawing.Point(312, 16);
			this.m_lsvSymptomSelect.MultiSelect = false;
			this.m_lsvSymptomSelect.Name = "m_lsvSymptomSelect";
			this.m_lsvSymptomSelect.Size = new System.Drawing.Size(204, 460);
			this.m_lsvSymptomSelect.TabIndex = 160;
			this.m_lsvSymptomSelect.UseCompatibleStateImageBehavior = false;
			this.m_lsvSymptomSelect.View = System.Windows.Forms.View.Details;
			this.m_lsvSymptomSelect.DoubleClick += new System.EventHandler(this.m_cmdDel_Click);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "已选症状";
			this.columnHeader2.Width = 200;
			// 
			// m_cmdDel
			// 
			this.m_cmdDel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdDel.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_cmdDel.ForeColor = System.Drawing.Color.Black;
			this.m_cmdDel.Location = new System.Drawing.Point(220, 296);
			this.m_cmdDel.Name = "m_cmdDel";
			this.m_cmdDel.Size = new System.Drawing.Size(88, 32);
			this.m_cmdDel.TabIndex = 169;
			this.m_cmdDel.Text = "<<移除(&R)";
			this.m_cmdDel.UseVisualStyleBackColor = false;
			this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
			// 
			// m_trvICD10Category
			// 
			this.m_trvICD10Category.BackColor = System.Drawing.Color.White;
			this.m_trvICD10Category.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_trvICD10Category.ForeColor = System.Drawing.Color.Black;
			this.m_trvICD10Category.HideSelection = false;
			this.m_trvICD10Category.ItemHeight = 18;
			this.m_trvICD10Category.Location = new System.Drawing.Point(8, 8);
			this.m_trvICD10Category.Name = "m_trvICD10Category";
			this.m_trvICD10Category.Size = new System.Drawing.Size(224, 500);
			this.m_trvICD10Category.TabIndex = 162;
			this.m_trvICD10Category.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_trvICD10Category_AfterExpand);
			this.m_trvICD10Category.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvICD10Category_AfterSelect);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.m_lsvSymptomAll);
			this.tabPage2.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tabPage2.ForeColor = System.Drawing.Color.White;
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(780, 515);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "症状对应疾病";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(208, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(696, 512);
			this.groupBox2.TabIndex = 170;
			this.groupBox2.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.buttonXP1);
			this.panel2.Controls.Add(this.buttonXP2);
			this.panel2.Controls.Add(this.m_trvICD10Category_Symptom);
			this.panel2.Controls.Add(this.m_lsvICD10Category_Select);
			this.panel2.Location = new System.Drawing.Point(8, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(612, 492);
			this.panel2.TabIndex = 3;
			// 
			// buttonXP1
			// 
			this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.buttonXP1.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.buttonXP1.Location = new System.Drawing.Point(288, 160);
			this.buttonXP1.Name = "buttonXP1";
			this.buttonXP1.Size = new System.Drawing.Size(88, 32);
			this.buttonXP1.TabIndex = 171;
			this.buttonXP1.Text = "添加(&A)>>";
			this.buttonXP1.UseVisualStyleBackColor = false;
			this.buttonXP1.Click += new System.EventHandler(this.m_trvICD10Category_Symptom_DoubleClick);
			// 
			// buttonXP2
			// 
			this.buttonXP2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.buttonXP2.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.buttonXP2.Location = new System.Drawing.Point(288, 300);
			this.buttonXP2.Name = "buttonXP2";
			this.buttonXP2.Size = new System.Drawing.Size(88, 32);
			this.buttonXP2.TabIndex = 170;
			this.buttonXP2.Text = "<<移除(&R)";
			this.buttonXP2.UseVisualStyleBackColor = false;
			this.buttonXP2.Click += new System.EventHandler(this.m_trvICD10Category_Symptom_DoubleClick);
			// 
			// m_trvICD10Category_Symptom
			// 
			this.m_trvICD10Category_Symptom.BackColor = System.Drawing.Color.White;
			this.m_trvICD10Category_Symptom.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_trvICD10Category_Symptom.ForeColor = System.Drawing.Color.Black;
			this.m_trvICD10Category_Symptom.HideSelection = false;
			this.m_trvICD10Category_Symptom.ItemHeight = 18;
			this.m_trvICD10Category_Symptom.Location = new System.Drawing.Point(8, 20);
			this.m_trvICD10Category_Symptom.Name = "m_trvICD10Category_Symptom";
			this.m_trvICD10Category_Symptom.Size = new System.Drawing.Size(276, 456);
			this.m_trvICD10Category_Symptom.TabIndex = 163;
			this.m_trvICD10Category_Symptom.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_trvICD10Category_AfterExpand);
			this.m_trvICD10Category_Symptom.DoubleClick += new System.EventHandler(this.m_trvICD10Category_Symptom_DoubleClick);
			// 
			// m_lsvICD10Category_Select
			// 
			this.m_lsvICD10Category_Select.AllowColumnReorder = true;
			this.m_lsvICD10Category_Select.BackColor = System.Drawing.Color.White;
			this.m_lsvICD10Category_Select.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										 this.columnHeader4});
			this.m_lsvICD10Category_Select.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lsvICD10Category_Select.ForeColor = System.Drawing.Color.Black;
			this.m_lsvICD10Category_Select.FullRowSelect = true;
			this.m_lsvICD10Category_Select.GridLines = true;
			this.m_lsvICD10Category_Select.HideSelection = false;
			this.m_lsvICD10Category_Select.Location = new System.Drawing.Point(380, 20);
			this.m_lsvICD10Category_Select.MultiSelect = false;
			this.m_lsvICD10Category_Select.Name = "m_lsvICD10Category_Select";
			this.m_lsvICD10Category_Select.Size = new System.Drawing.Size(180, 456);
			this.m_lsvICD10Category_Select.TabIndex = 164;
			this.m_lsvICD10Category_Select.UseCompatibleStateImageBehavior = false;
			this.m_lsvICD10Category_Select.View = System.Windows.Forms.View.Details;
			this.m_lsvICD10Category_Select.SelectedIndexChanged += new System.EventHandler(this.m_lsvICD10Category_Select_SelectedIndexChanged);
			this.m_lsvICD10Category_Select.Click += new System.EventHandler(this.m_lsvICD10Category_Select_SelectedIndexChanged);
			this.m_lsvICD10Category_Select.DoubleClick += new System.EventHandler(this.m_trvICD10Category_Symptom_DoubleClick);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "已选疾病";
			this.columnHeader4.Width = 176;
			// 
			// m_lsvSymptomAll
			// 
			this.m_lsvSymptomAll.AllowColumnReorder = true;
			this.m_lsvSymptomAll.BackColor = System.Drawing.Color.White;
			this.m_lsvSymptomAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader3});
			this.m_lsvSymptomAll.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_lsvSymptomAll.ForeColor = System.Drawing.Color.Black;
			this.m_lsvSymptomAll.FullRowSelect = true;
			this.m_lsvSymptomAll.GridLines = true;
			this.m_lsvSymptomAll.HideSelection = false;
			this.m_lsvSymptomAll.Location = new System.Drawing.Point(8, 8);
			this.m_lsvSymptomAll.MultiSelect = false;
			this.m_lsvSymptomAll.Name = "m_lsvSymptomAll";
			this.m_lsvSymptomAll.Size = new System.Drawing.Size(196, 500);
			this.m_lsvSymptomAll.TabIndex = 169;
			this.m_lsvSymptomAll.UseCompatibleStateImageBehavior = false;
			this.m_lsvSymptomAll.View = System.Windows.Forms.View.Details;
			this.m_lsvSymptomAll.SelectedIndexChanged += new System.EventHandler(this.m_lsvSymptomAll_SelectedIndexChanged);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "症状";
			this.columnHeader3.Width = 189;
			// 
			// m_tabSymptomToIssness
			// 
			this.m_tabSymptomToIssness.Controls.Add(this.m_tabIssnessToSymptom);
			this.m_tabSymptomToIssness.Controls.Add(this.tabPage2);
			this.m_tabSymptomToIssness.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_tabSymptomToIssness.ForeColor = System.Drawing.Color.White;
			this.m_tabSymptomToIssness.ItemSize = new System.Drawing.Size(108, 21);
			this.m_tabSymptomToIssness.Location = new System.Drawing.Point(4, 36);
			this.m_tabSymptomToIssness.Name = "m_tabSymptomToIssness";
			this.m_tabSymptomToIssness.SelectedIndex = 0;
			this.m_tabSymptomToIssness.Size = new System.Drawing.Size(788, 544);
			this.m_tabSymptomToIssness.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(102)), ((System.Byte)(153)));
			this.label1.Font = new System.Drawing.Font("宋体", 24F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(52, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = " 疾 病 与 症 状 ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Visible = false;
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdCancel.Location = new System.Drawing.Point(704, 588);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Size = new System.Drawing.Size(88, 36);
			this.m_cmdCancel.TabIndex = 3;
			this.m_cmdCancel.Text = "关闭(&C)";
			this.m_cmdCancel.UseVisualStyleBackColor = false;
			this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
			// 
			// frmIssnessSymptomParallelism
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(794, 675);
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_tabSymptomToIssness);
			this.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIssnessSymptomParallelism";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "疾病与症状 ";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmIssnessSymptomParallelism_Load);
			this.m_tabIssnessToSymptom.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.m_tabSymptomToIssness.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion 
		
		private void frmIssnessSymptomParallelism_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Colours are set before any node is built, because node creation and the handlers
			// compare against m_colorIllnessSort and m_SelectColor.
			m_SelectColor=Color.Red;
			m_NoSelectColor=Color.Black;
			m_colorIllnessSort = Color.Blue;
			TreeNode Node=null;
			Node=m_trvICD10Category.Nodes.Add("国际疾病分类");
			Node.Tag ="KEY";
			// The placeholder child gives the root a "+" and makes its child count 1, which is the
			// condition AfterExpand uses to load the real children once.
			Node.Nodes.Add("虚拟节点");

			Node=m_trvICD10Category_Symptom.Nodes.Add("国际疾病分类");
			Node.Tag ="KEY";
			Node.Nodes.Add("虚拟节点");   
			
			// Domain objects must exist before the symptom load below and before Expand, which
			// raises AfterExpand and uses m_objclsICD10InfDomain.
			m_objclsICD10InfDomain = new clsICD10InfDomain();
			m_objIllnessQueryDomain=new clsIllnessQueryDomain();
			m_objIllnessDescDomain=new clsIllnessDescDomain();
			m_objIssnessSymParaDomain = new clsIssnessSymParaDomain();
			// "ALL" fills both the first tab's available list and the second tab's full symptom
			// list in one query.
			m_mthLoadIllnessSymptom("ALL",m_lsvSymptom,m_lsvSymptomAll);
			this.Show();
			// Showing the form and pumping messages paints it before the tree expansion below
			// runs.
			Application.DoEvents();
			
			m_trvICD10Category.BeginUpdate();
			m_trvICD10Category.Nodes[0].Expand();
			m_trvICD10Category_Symptom.Nodes[0].Expand();
			m_trvICD10Category.EndUpdate();

			this.Cursor = Cursors.Default; 
		}
		/// <summary>
		/// 加载疾病与症状对应情况
		/// </summary>
		private void m_mthLoadIllnessSymptom(string p_strParameter, System.Windows.Forms.ListView p_lsvShowData, System.Windows.Forms.ListView p_lsvShowData1)
		{
			System.Data.DataTable m_dtt=null;
			long m_lngRes = 0;
			// Both target lists are cleared first, so an empty or null query result leaves them
			// empty rather than stale.
			p_lsvShowData.Items.Clear();
			
			if (p_lsvShowData1 != null)
			{
				p_lsvShowData1.Items.Clear();
			}

			// The check ignores case, so "all" behaves like "ALL"; that branch queries with an
			// empty string, while any other value is passed through as the disease id.
			if (p_strParameter.ToUpper() == "ALL")
			{
				m_lngRes = m_objIllnessQueryDomain.m_lngGetIllnessSymptomInf("", ref m_dtt);  
				if (m_dtt!=null)
				{
					if (m_dtt.Rows.Count>0)
					{
						for (int i=0;i<=m_dtt.Rows.Count-1;i++)
						{
							System.Windows.Forms.ListViewItem lvItem=p_lsvShowData.Items.Add(m_dtt.Rows[i]["Name"].ToString());
							lvItem.Tag = m_dtt.Rows[i]["Symptom_ID"].ToString();
							// Hashtable.Add throws on a duplicate key, so Symptom_ID values
							// returned for "ALL" must be distinct.
							m_HasListVeiwItems.Add(lvItem.Tag.ToString(),lvItem);
						
							if (p_lsvShowData1 != null)
							{
								lvItem = p_lsvShowData1.Items.Add(m_dtt.Rows[i]["Name"].ToString());
								lvItem.Tag = m_dtt.Rows[i]["Symptom_ID"].ToString();
							}
						}
					}
				}
				p_lsvShowData.Sorting = SortOrder.Ascending;
			}
			else
			{
				// This branch fills only p_lsvShowData and does not touch m_HasListVeiwItems, so
				// the linked list's items are never registered there.
				m_lngRes =m_objIllnessQueryDomain.m_lngGetIllnessSymptomInf(p_strParameter, ref m_dtt);
				if(m_dtt!=null)
				{
					if(m_dtt.Rows.Count>0)
					{
						for(int i=0;i<=m_dtt.Rows.Count-1;i++)
						{
							System.Windows.Forms.ListViewItem lvItem=p_lsvShowData.Items.Add(m_dtt.Rows[i]["Name"].ToString());
							lvItem.Tag = m_dtt.Rows[i]["Symptom_ID"].ToString();
						}
					}
				}
			}
		}

		/// <summary>
		/// 写诊断树（控件：ICD10编目树，TreeView）的AfterExpand方法
		/// 点击"+"时要执行的事件
		/// </summary>
		private void m_trvICD10Category_AfterExpand(object sender,System.Windows.Forms.TreeViewEventArgs e)
		{
			//一级节点
			//判断子节点是否已经展开
			int intCount=e.Node.GetNodeCount(false);
			// A count of 1 means only the placeholder is present; once real children are loaded,
			// later expands skip the query.
			if(intCount==1)//加这个判断避免每次点击节点都重新加载该节点的所有子节点
			{
				//显示诊断子信息
				string[] strPath = e.Node.Tag.ToString().Split("$".ToCharArray());
				//给节点加入子节点(“KEY”表示点击的根节点，strPath[0]只拿一级节点信息)
				if (e.Node.Tag.ToString() == "KEY")
				{
					// The root's tag is the literal "KEY", which has no "$" parts, so it is passed
					// whole.
					m_objclsICD10InfDomain.m_mthShowIllnessList(e.Node.Tag.ToString(), e.Node);
				}
				else
				{
					// For tags shaped code$path$desc$id, index 1 is the ICD path used to query
					// children.
					m_objclsICD10InfDomain.m_mthShowIllnessList(strPath[1],e.Node);
				}
			}
		}

		/// <summary>
		/// 根据查询条件显示树型结构诊断信息
		/// </summary>
		/// <param name="p_FindStr">查询条件</param>
		/// <param name="Node">查询的节点</param>
		private void m_mthShowIllnessList(string p_FindStr, System.Windows.Forms.TreeNode Node)
		{
			Node.Nodes.Clear();
			
			long m_lngRes = 0;
			System.Data.DataTable m_dtt=null;
			m_lngRes = m_objclsICD10InfDomain.m_lngIllnessList(p_FindStr,ref m_dtt);
			if(m_dtt!=null)
			{
				if(m_dtt.Rows.Count>0)
				{
					for(int i=0;i<=m_dtt.Rows.Count-1;i++)
					{
						TreeNode NodeNew=Node.Nodes.Add(m_dtt.Rows[i]["icd_name"].ToString().Trim());
						// The tag packs four fields joined by "$"; other handlers take the last
						// part as the disease id and index 0 or Length-3 as the path.
						NodeNew.Tag=m_dtt.Rows[i]["icd_code"].ToString().Trim() + "$"+
							m_dtt.Rows[i]["icd_path"].ToString().Trim() + "$"+
							m_dtt.Rows[i]["icd_desc"].ToString().Trim() + "$" +
							m_dtt.Rows[i]["id"].ToString().Trim();
						// Only rows described as 疾病 are painted blue, so only those nodes pass the
						// colour checks that allow linking.
						if(m_dtt.Rows[i]["icd_desc"].ToString().Trim() == "疾病")
							NodeNew.ForeColor=m_colorIllnessSort;
						//查询它是否含有子节点，
						bool m_blnChildRes=m_objclsICD10InfDomain.m_blnIsChildNode(m_dtt.Rows[i]["icd_path"].ToString().Trim());
						// A child check per row adds a placeholder, so the "+" appears without
						// loading grandchildren.
						if (m_blnChildRes==true)
						{
							//为了增加节点左面的“+”，增加一个不可见的虚拟节点
							NodeNew.Nodes.Add("虚拟节点");
						}
					}
				}	
			}
			m_dtt=null;	
		}

		/// <summary>
		/// 在左侧疾病名称控件上选择疾病的时候，将疾病相关的症状在疾病相关的控件上显示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_trvICD10Category_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The last "$" part of the tag is the disease id passed to the symptom query.
			string[] strPath =e.Node.Tag.ToString().Split("$".ToCharArray()); 
			
			ListViewItem lvItem = null; 
			// First returns every currently linked symptom to the available list and re-points its
			// hashtable entry; Remove before Add avoids the duplicate-key exception.
			for(int i=0;i<=m_lsvSymptomSelect.Items.Count-1;i++)
			{
				lvItem = m_lsvSymptom.Items.Add(m_lsvSymptomSelect.Items[i].Text);
				lvItem.Tag = m_lsvSymptomSelect.Items[i].Tag.ToString();
				m_HasListVeiwItems.Remove(lvItem.Tag.ToString());
				m_HasListVeiwItems.Add(lvItem.Tag.ToString(),lvItem);
			}
			// Replaces the linked list with this disease's symptoms, using the id as the query
			// parameter.
			m_mthLoadIllnessSymptom(strPath[strPath.Length  - 1],m_lsvSymptomSelect,null);
			// Each newly linked symptom is looked up by id in the hashtable and removed from the
			// available list at that item's current index.
			for(int i=m_lsvSymptomSelect.Items.Count-1;i>=0;i--)
			{
				m_lsvSymptom.Items.RemoveAt(((ListViewItem)m_HasListVeiwItems[m_lsvSymptomSelect.Items[i].Tag.ToString()]).Index);
			}
		}
		/// <summary>
		/// Links the selected available symptom to the selected disease node: it moves the item to
		/// the linked list and saves with true.
		/// </summary>
		private void m_cmdAdd_Click(object sender, System.EventArgs e)
		{
			if (m_trvICD10Category.SelectedNode !=null)
			{
				// Only blue nodes, which are disease rows, accept a link; categories and the root
				// are ignored.
				if(m_trvICD10Category.SelectedNode.ForeColor !=m_colorIllnessSort) return;
				if (m_lsvSymptom.SelectedItems.Count>0)
				{
					ListViewItem lvItem=null;
					lvItem=m_lsvSymptomSelect.Items.Add(m_lsvSymptom.SelectedItems[0].Text);
					lvItem.Tag=m_lsvSymptom.SelectedItems[0].Tag;

					string[] strPath =m_trvICD10Category.SelectedNode.Tag.ToString().Split("$".ToCharArray());  
					this.m_objIssnessSymParaDomain.m_lngSaveIllnessSymptomRelation(strPath[strPath.Length-1],lvItem.Tag.ToString(),true);
					m_lsvSymptom.SelectedItems[0].Remove();
				}
			}
		}

		private void m_cmdDel_Click(object sender, System.EventArgs e)
		{
			if (m_lsvSymptomSelect.SelectedItems.Count>0)
			{
				ListViewItem lvItem=null;
				lvItem=m_lsvSymptom.Items.Add(m_lsvSymptomSelect.SelectedItems[0].Text);
				lvItem.Tag=m_lsvSymptomSelect.SelectedItems[0].Tag;
				// The new available item replaces any old hashtable entry for this id, so a later
				// disease selection can find and remove it.
				m_HasListVeiwItems.Remove(lvItem.Tag.ToString());
				m_HasListVeiwItems.Add(lvItem.Tag.ToString(),lvItem);

				// The disease id again comes from the last "$" part of the first tree's selected
				// node, and false removes the link.
				string[] strPath =m_trvICD10Category.SelectedNode.Tag.ToString().Split("$".ToCharArray());  
				this.m_objIssnessSymParaDomain.m_lngSaveIllnessSymptomRelation(strPath[strPath.Length-1],lvItem.Tag.ToString(),false);
				m_lsvSymptomSelect.SelectedItems[0].Remove();
			}
		}

		private void m_lsvSymptomAll_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_lsvSymptomAll.SelectedItems.Count>0)
			{
				// Before loading the new symptom's diseases, every disease from the previous
				// symptom is repainted blue in the tree.
				for(int i=0;i<=m_lsvICD10Category_Select.Items.Count-1;i++)
				{

					string[] strPath = m_lsvICD10Category_Select.Items[i].Tag.ToString().Split("$".ToCharArray());  
									
					string strIssnesssPath=strPath[0];
					
					// The path is normalised so both ">>" and "." act as separators; for example
					// "A>>B.C" becomes the parts A, B and C.
					string[] strTree = strIssnesssPath.Replace(">>",".").Split(".".ToCharArray());  
					TreeNode RootNode = m_trvICD10Category_Symptom.Nodes[0];
					
					m_objIssnessSymParaDomain.m_mthFindNode(strIssnesssPath,strTree,RootNode,m_trvICD10Category_Symptom,0, m_colorIllnessSort,false,false);
				}
			
				// Fills the disease list for the chosen symptom; the loop after it paints each of
				// those diseases red.
				m_objIssnessSymParaDomain.m_lngGetIllnessBySympton(m_lsvSymptomAll.SelectedItems[0].Tag.ToString(),m_lsvICD10Category_Select);			
				
				for(int i=0;i<=m_lsvICD10Category_Select.Items.Count-1;i++)
				{

					string[] strPath = m_lsvICD10Category_Select.Items[i].Tag.ToString().Split("$".ToCharArray());  
									
					string strIssnesssPath=strPath[0];
					
					string[] strTree = strIssnesssPath.Replace(">>",".").Split(".".ToCharArray());  
					TreeNode RootNode = m_trvICD10Category_Symptom.Nodes[0];
					
					m_objIssnessSymParaDomain.m_mthFindNode(strIssnesssPath,strTree,RootNode,m_trvICD10Category_Symptom,0, m_SelectColor,false,false);
				}
			}
		}


		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}

		/// <summary>
		/// Clicking or changing the selection in the disease list locates that disease in the
		/// second tree, using the same path splitting as above but with both trailing flags set to
		/// true.
		/// </summary>
		private void m_lsvICD10Category_Select_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_lsvICD10Category_Select.SelectedItems.Count==0) return;

			string[] strPath = m_lsvICD10Category_Select.SelectedItems[0].Tag.ToString().Split("$".ToCharArray());  
								
			string strIssnesssPath=strPath[0];
			
			string[] strTree = strIssnesssPath.Replace(">>",".").Split(".".ToCharArray());  
			TreeNode RootNode = m_trvICD10Category_Symptom.Nodes[0];
			
			m_objIssnessSymParaDomain.m_mthFindNode(strIssnesssPath,strTree,RootNode,m_trvICD10Category_Symptom,0, m_SelectColor,true,true);
		}

		/// <summary>
		/// Shared by the tree's double-click, both buttons and the list's double-click, so the
		/// action depends only on the selected node's colour: blue links, red unlinks.
		/// </summary>
		private void m_trvICD10Category_Symptom_DoubleClick(object sender, System.EventArgs e)
		{
			if(m_trvICD10Category_Symptom.SelectedNode == null) return;
			if(m_trvICD10Category_Symptom.SelectedNode.ForeColor == m_colorIllnessSort)
			{
				if(m_lsvSymptomAll.SelectedItems.Count >0)
				{
					m_trvICD10Category_Symptom.SelectedNode.ForeColor = m_SelectColor;
					ListViewItem lvItem=m_lsvICD10Category_Select.Items.Add(this.m_trvICD10Category_Symptom.SelectedNode.Text);

					string[] strIssIP = this.m_trvICD10Category_Symptom.SelectedNode.Tag.ToString().Split("$".ToCharArray());
					// With the four-part tag, Length-3 is the path and Length-1 the id, so the
					// list item's tag becomes path$id, whose index 0 the path lookups read.
					lvItem.Tag = strIssIP[strIssIP.Length-3] + "$" + strIssIP[strIssIP.Length-1];
					this.m_objIssnessSymParaDomain.m_lngSaveIllnessSymptomRelation(strIssIP[strIssIP.Length-1],m_lsvSymptomAll.SelectedItems[0].Tag.ToString(),true);
				}
			}
			else if(m_trvICD10Category_Symptom.SelectedNode.ForeColor == m_SelectColor)
			{
				if(m_lsvSymptomAll.SelectedItems.Count == 0) return;
				// The node turns blue again, and every list entry whose text matches the node's
				// text has its link deleted and is removed.
				m_trvICD10Category_Symptom.SelectedNode.ForeColor = m_colorIllnessSort;
				for(int i=0;i<=m_lsvICD10Category_Select.Items.Count-1;i++)
				{
					if(m_lsvICD10Category_Select.Items[i].Text == m_trvICD10Category_Symptom.SelectedNode.Text)
					{
						string[] strIssIP = this.m_trvICD10Category_Symptom.SelectedNode.Tag.ToString().Split("$".ToCharArray());
		
						//保存到后台数据库之后，再从列表中移除
						this.m_objIssnessSymParaDomain.m_lngSaveIllnessSymptomRelation(strIssIP[strIssIP.Length-1],m_lsvSymptomAll.SelectedItems[0].Tag.ToString(),false);
						m_lsvICD10Category_Select.Items[i].Remove();
					}
				}
			}
		
		}
	}
}
