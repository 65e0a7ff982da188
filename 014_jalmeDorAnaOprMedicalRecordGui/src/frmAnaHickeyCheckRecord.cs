/*
 * Runs the screen for counting surgical instruments and supplies during an operation, for the
 * selected patient. The inherited tree holds one node per saved count sheet, and the list view
 * holds one row per item, with five count columns. Items picked in frmAnaChoiceHickey become rows
 * through Refresh_lsv. A row copied into the side text boxes is saved alone by m_cmdSave_Click,
 * while btn_Save_Click saves the sheet header and every row. m_objCurRecord is set when a tree
 * node is selected, and it decides whether btn_Save_Click adds a new sheet or modifies the current
 * one. Each service call gets a new proxy from clsServiceProxyFactory and is passed the global
 * m_strHJALRIRIAID_CHR value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
	/// <summary>
	/// frmAnaHickeyCheckRecord 的摘要说明。
	/// </summary>
	public class frmAnaHickeyCheckRecord : jalmeDor.Ana.Base.Gui.frmAneViewBase
	{
		private jalmeDor.Ana.Control.Gui.clsAnaHickeyDomain m_objDomain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox m_chbClass1;
		private System.Windows.Forms.CheckBox m_chbClass2;
		private frmAnaChoiceHickey	m_ctlHickey = null;
		/// <summary>
		/// List of the entries chosen in the picker dialog. Refresh_lsv casts each entry to
		/// clsAnaHickey. menuItem1_Click replaces the whole list.
		/// </summary>
		private System.Collections.ArrayList arlHickey	= null;
		/// <summary>
		/// The sheet shown from the tree. When it is null, btn_Save_Click creates a new sheet;
		/// otherwise it modifies this one. AfterSelect and btn_Save_Click set it, and m_mthClear
		/// resets it to null.
		/// </summary>
		private jalmeDor.Ana.ValueObject.clsAnaHickeyCheckRecord m_objCurRecord = null;
		/// <summary>
		/// The m_lngAddNew calls in m_cmdSave_Click and btn_Save_Click fill this by ref with the
		/// new sheet's ID, so both handlers share it.
		/// </summary>
		private string p_strRecord_ID = "";
		/// <summary>
		/// 定义备选包中物品的临时变量
		/// </summary>
		private jalmeDor.Ana.ValueObject.clsANA_OPERATIONHICKEY m_objAnaHickey = null;
		private System.Windows.Forms.TextBox m_rtbHickeyEt;
		private System.Windows.Forms.ListView lsvRecordList;
		private System.Windows.Forms.ColumnHeader colHed1;
		private System.Windows.Forms.ColumnHeader colHed2;
		private System.Windows.Forms.ColumnHeader colHed3;
		private System.Windows.Forms.ColumnHeader colHed4;
		private System.Windows.Forms.ColumnHeader colHed5;
		private System.Windows.Forms.ColumnHeader colHed6;
		private System.Windows.Forms.TextBox m_tbName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox m_tbSQ;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_tbJJ;
		private System.Windows.Forms.TextBox m_tbGTQ;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox m_tbGTH;
		private System.Windows.Forms.TextBox m_tbSH;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DateTimePicker m_dtRegisterDate;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txb_WNurse;
		private System.Windows.Forms.TextBox txb_CNurse;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button m_btnDel;
		private System.Windows.Forms.Button m_btnPrint;
		private System.Windows.Forms.Button m_cmdSave;
		private System.Windows.Forms.Button m_cmdDel;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #region 构造函数
        public frmAnaHickeyCheckRecord()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The list is created after InitializeComponent and is still empty when Load calls
			// Refresh_lsv, so no rows are added at startup.
			arlHickey = new System.Collections.ArrayList();
		}
		#endregion

		/// <summary>
		/// 清除所有使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.m_chbClass1 = new System.Windows.Forms.CheckBox();
			this.m_chbClass2 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.m_rtbHickeyEt = new System.Windows.Forms.TextBox();
			this.lsvRecordList = new System.Windows.Forms.ListView();
			this.colHed1 = new System.Windows.Forms.ColumnHeader();
			this.colHed2 = new System.Windows.Forms.ColumnHeader();
			this.colHed3 = new System.Windows.Forms.ColumnHeader();
			this.colHed4 = new System.Windows.Forms.ColumnHeader();
			this.colHed5 = new System.Windows.Forms.ColumnHeader();
			this.colHed6 = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_tbName = new System.Windows.Forms.TextBox();
			this.m_tbSQ = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.m_tbJJ = new System.Windows.Forms.TextBox();
			this.m_tbGTQ = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.m_tbGTH = new System.Windows.Forms.TextBox();
			this.m_tbSH = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.m_cmdSave = new System.Windows.Forms.Button();
			this.m_cmdDel = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.m_dtRegisterDate = new System.Windows.Forms.DateTimePicker();
			this.label10 = new System.Windows.Forms.Label();
			this.txb_WNurse = new System.Windows.Forms.TextBox();
			this.txb_CNurse = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.btn_Save = new System.Windows.Forms.Button();
			this.m_btnDel = new System.Windows.Forms.Button();
			this.m_btnPrint = new System.Windows.Forms.Button();
			this.m_pnlNewBase.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_trvRecordDate
			// 
			this.m_trvRecordDate.LineColor = System.Drawing.Color.Black;
			this.m_trvRecordDate.Size = new System.Drawing.Size(180, 47);
			// 
			// m_pnlNewBase
			// 
			this.m_pnlNewBase.Size = new System.Drawing.Size(975, 47);
			// 
			// m_ctlAreaPatientSelection
			// 
			this.m_ctlAreaPatientSelection.Location = new System.Drawing.Point(178, 0);
			this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(795, 23);
			// 
			// m_ctlPatientInfo
			// 
			this.m_ctlPatientInfo.Location = new System.Drawing.Point(178, 23);
			this.m_ctlPatientInfo.Size = new System.Drawing.Size(795, 23);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 129);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 10000004;
			this.label1.Text = "手术类型：";
			// 
			// m_chbClass1
			// 
			this.m_chbClass1.Location = new System.Drawing.Point(86, 122);
			this.m_chbClass1.Name = "m_chbClass1";
			this.m_chbClass1.Size = new System.Drawing.Size(60, 26);
			this.m_chbClass1.TabIndex = 10000005;
			this.m_chbClass1.Text = "常规";
			// 
			// m_chbClass2
			// 
			this.m_chbClass2.Location = new System.Drawing.Point(146, 122);
			this.m_chbClass2.Name = "m_chbClass2";
			this.m_chbClass2.Size = new System.Drawing.Size(50, 26);
			this.m_chbClass2.TabIndex = 10000006;
			this.m_chbClass2.Text = "急诊";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(569, 161);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 17);
			this.label2.TabIndex = 10000007;
			this.label2.Text = "手术日期：";
			// 
			// m_rtbHickeyEt
			// 
			this.m_rtbHickeyEt.Location = new System.Drawing.Point(137, 154);
			this.m_rtbHickeyEt.Name = "m_rtbHickeyEt";
			this.m_rtbHickeyEt.Size = new System.Drawing.Size(427, 21);
			this.m_rtbHickeyEt.TabIndex = 10000008;
			// 
			// lsvRecordList
			// 
			this.lsvRecordList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colHed1,
				this.colHed2,
				this.colHed3,
				this.colHed4,
				this.colHed5,
				this.colHed6});
			this.lsvRecordList.ContextMenu = this.contextMenu1;
			this.lsvRecordList.FullRowSelect = true;
			this.lsvRecordList.GridLines = true;
			this.lsvRecordList.Location = new System.Drawing.Point(9, 188);
			this.lsvRecordList.Name = "lsvRecordList";
			this.lsvRecordList.Size = new System.Drawing.Size(560, 265);
			this.lsvRecordList.TabIndex = 10000009;
			this.lsvRecordList.UseCompatibleStateImageBehavior = false;
			this.lsvRecordList.View = System.Windows.Forms.View.Details;
			this.lsvRecordList.DoubleClick += new System.EventHandler(this.menuItem2_Click);
			// 
			// colHed1
			// 
			this.colHed1.Text = "品名";
			this.colHed1.Width = 140;
			// 
			// colHed2
			// 
			this.colHed2.Text = "术前清点";
			this.colHed2.Width = 100;
			// 
			// colHed3
			// 
			this.colHed3.Text = "交接";
			this.colHed3.Width = 100;
			// 
			// colHed4
			// 
			this.colHed4.Text = "关体腔前";
			this.colHed4.Width = 100;
			// 
			// colHed5
			// 
			this.colHed5.Text = "关体腔后";
			this.colHed5.Width = 100;
			// 
			// colHed6
			// 
			this.colHed6.Text = "术毕";
			this.colHed6.Width = 108;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem1,
				this.menuItem2,
				this.menuItem3,
				this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "添加物品";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "修改物品";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "删除所选物品";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.m_tbName);
			this.groupBox1.Controls.Add(this.m_tbSQ);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.m_tbJJ);
			this.groupBox1.Controls.Add(this.m_tbGTQ);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.m_tbGTH);
			this.groupBox1.Controls.Add(this.m_tbSH);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.m_cmdSave);
			this.groupBox1.Controls.Add(this.m_cmdDel);
			this.groupBox1.Location = new System.Drawing.Point(576, 182);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(231, 274);
			this.groupBox1.TabIndex = 10000010;
			this.groupBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "品名：";
			// 
			// m_tbName
			// 
			this.m_tbName.Location = new System.Drawing.Point(94, 25);
			this.m_tbName.Name = "m_tbName";
			this.m_tbName.Size = new System.Drawing.Size(107, 21);
			this.m_tbName.TabIndex = 0;
			// 
			// m_tbSQ
			// 
			this.m_tbSQ.Location = new System.Drawing.Point(94, 60);
			this.m_tbSQ.Name = "m_tbSQ";
			this.m_tbSQ.Size = new System.Drawing.Size(107, 21);
			this.m_tbSQ.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(17, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "术前清点：";
			// 
			// m_tbJJ
			// 
			this.m_tbJJ.Location = new System.Drawing.Point(94, 94);
			this.m_tbJJ.Name = "m_tbJJ";
			this.m_tbJJ.Size = new System.Drawing.Size(107, 21);
			this.m_tbJJ.TabIndex = 0;
			// 
			// m_tbGTQ
			// 
			this.m_tbGTQ.Location = new System.Drawing.Point(94, 129);
			this.m_tbGTQ.Name = "m_tbGTQ";
			this.m_tbGTQ.Size = new System.Drawing.Size(107, 21);
			this.m_tbGTQ.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(17, 129);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "关体腔前：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(17, 94);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 12);
			this.label6.TabIndex = 1;
			this.label6.Text = "交接：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(17, 172);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 12);
			this.label7.TabIndex = 1;
			this.label7.Text = "关体腔后：";
			// 
			// m_tbGTH
			// 
			this.m_tbGTH.Location = new System.Drawing.Point(94, 163);
			this.m_tbGTH.Name = "m_tbGTH";
			this.m_tbGTH.Size = new System.Drawing.Size(107, 21);
			this.m_tbGTH.TabIndex = 0;
			// 
			// m_tbSH
			// 
			this.m_tbSH.Location = new System.Drawing.Point(94, 197);
			this.m_tbSH.Name = "m_tbSH";
			this.m_tbSH.Size = new System.Drawing.Size(107, 21);
			this.m_tbSH.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(17, 206);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "术毕：";
			// 
			// m_cmdSave
			// 
			this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmdSave.Location = new System.Drawing.Point(26, 240);
			this.m_cmdSave.Name = "m_cmdSave";
			this.m_cmdSave.Size = new System.Drawing.Size(79, 24);
			this.m_cmdSave.TabIndex = 10000014;
			this.m_cmdSave.Text = "确认(&S)";
			this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
			// 
			// m_cmdDel
			// 
			this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmdDel.Location = new System.Drawing.Point(120, 240);
			this.m_cmdDel.Name = "m_cmdDel";
			this.m_cmdDel.Size = new System.Drawing.Size(80, 24);
			this.m_cmdDel.TabIndex = 10000014;
			this.m_cmdDel.Text = "清空(&C)";
			this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(9, 163);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(128, 16);
			this.label9.TabIndex = 10000007;
			this.label9.Text = "器械、敷料包名称：";
			// 
			// m_dtRegisterDate
			// 
			this.m_dtRegisterDate.Location = new System.Drawing.Point(631, 154);
			this.m_dtRegisterDate.Name = "m_dtRegisterDate";
			this.m_dtRegisterDate.Size = new System.Drawing.Size(179, 21);
			this.m_dtRegisterDate.TabIndex = 10000011;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(9, 471);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(77, 17);
			this.label10.TabIndex = 10000012;
			this.label10.Text = "洗手护士：";
			// 
			// txb_WNurse
			// 
			this.txb_WNurse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txb_WNurse.Location = new System.Drawing.Point(75, 469);
			this.txb_WNurse.Name = "txb_WNurse";
			this.txb_WNurse.Size = new System.Drawing.Size(107, 21);
			this.txb_WNurse.TabIndex = 10000013;
			// 
			// txb_CNurse
			// 
			this.txb_CNurse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txb_CNurse.Location = new System.Drawing.Point(295, 469);
			this.txb_CNurse.Name = "txb_CNurse";
			this.txb_CNurse.Size = new System.Drawing.Size(107, 21);
			this.txb_CNurse.TabIndex = 10000013;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(222, 471);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 10000012;
			this.label11.Text = "巡回护士：";
			// 
			// btn_Save
			// 
			this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Save.Location = new System.Drawing.Point(459, 466);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(108, 29);
			this.btn_Save.TabIndex = 10000014;
			this.btn_Save.Text = "保存记录单";
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// m_btnDel
			// 
			this.m_btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnDel.Location = new System.Drawing.Point(569, 466);
			this.m_btnDel.Name = "m_btnDel";
			this.m_btnDel.Size = new System.Drawing.Size(106, 29);
			this.m_btnDel.TabIndex = 10000014;
			this.m_btnDel.Text = "删除记录单";
			this.m_btnDel.Click += new System.EventHandler(this.m_btnDel_Click);
			// 
			// m_btnPrint
			// 
			this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnPrint.Location = new System.Drawing.Point(696, 466);
			this.m_btnPrint.Name = "m_btnPrint";
			this.m_btnPrint.Size = new System.Drawing.Size(107, 29);
			this.m_btnPrint.TabIndex = 10000014;
			this.m_btnPrint.Text = "打印(&P)";
			// 
			// frmAnaHickeyCheckRecord
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(976, 581);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.txb_WNurse);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.m_dtRegisterDate);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lsvRecordList);
			this.Controls.Add(this.m_rtbHickeyEt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_chbClass2);
			this.Controls.Add(this.m_chbClass1);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txb_CNurse);
			this.Controls.Add(this.m_btnDel);
			this.Controls.Add(this.m_btnPrint);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "frmAnaHickeyCheckRecord";
			this.Text = "术中器械物品清点记录";
			this.Load += new System.EventHandler(this.frmAnaHickeyCheckRecord_Load);
			this.Controls.SetChildIndex(this.m_btnPrint, 0);
			this.Controls.SetChildIndex(this.m_btnDel, 0);
			this.Controls.SetChildIndex(this.txb_CNurse, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.m_chbClass1, 0);
			this.Controls.SetChildIndex(this.m_chbClass2, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.m_rtbHickeyEt, 0);
			this.Controls.SetChildIndex(this.lsvRecordList, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.m_dtRegisterDate, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.txb_WNurse, 0);
			this.Controls.SetChildIndex(this.btn_Save, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
			this.m_pnlNewBase.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
       
		#region 窗体事件
		private void frmAnaHickeyCheckRecord_Load(object sender, System.EventArgs e)
		{
			// On load, printing is off, the list is filled from arlHickey, and the item editor
			// stays disabled until a row is opened for editing.
			m_btnPrint.Enabled =false;
			//打开新窗口时，刷新窗体内容
			Refresh_lsv();
			SetEnable_list(false);
        }
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{

		}


		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// The picker is modal, so arlList is read only after it closes. Refresh_lsv does not
			// clear the list view, so the picked items are added after any rows already shown.
			frmAnaChoiceHickey ctlHickey = new frmAnaChoiceHickey();
			ctlHickey.ShowDialog();
			this.arlHickey = ctlHickey.arlList;//获得所选法的物品列表
			this.Refresh_lsv();
		}

		//所选物品的清点数放到编辑框中修改
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Double-clicking the list also comes here. SubItems 0 to 5 follow the column order:
			// name, pre-operation count, handover, before closing the cavity, after closing, end
			// of operation.
			if(this.lsvRecordList.SelectedItems.Count == 0) return;
			ListViewItem item = this.lsvRecordList.SelectedItems[0];
			this.m_tbName.Text = item.SubItems[0].Text;
			this.m_tbSQ.Text = item.SubItems[1].Text;
			this.m_tbJJ.Text = item.SubItems[2].Text;
			this.m_tbGTQ.Text = item.SubItems[3].Text;
			this.m_tbGTH.Text = item.SubItems[4].Text;
			this.m_tbSH.Text = item.SubItems[5].Text;
			// The row's Tag is carried on m_tbName. m_cmdSave_Click uses it for the item and sheet
			// IDs and to choose between adding and modifying.
			this.m_tbName.Tag = item.Tag;
			SetEnable_list(true);
		}

		//删除所选物品(已保存的同时从记录单中删除)
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			if(this.lsvRecordList.SelectedItems.Count == 0) return;
			clsANA_OPERATIONHICKEY objItem = (clsANA_OPERATIONHICKEY)this.lsvRecordList.SelectedItems[0].Tag;
			Inf_clsAnaHickeyOperation o_ServiceClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>();
			// The service deletes by sheet ID and item ID. A result of zero or less shows a
			// message and keeps the row in the view.
			if(o_ServiceClient.m_lngDelete(objItem.m_strCheckRecord_ID,objItem.m_strHickeyID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("删除失败！");
				return;
			}
			this.lsvRecordList.SelectedItems[0].Remove();
		}

		private void m_cmdSave_Click(object sender, System.EventArgs e)
		{
			// A new object is built on every click. An empty or blank name only shows a message,
			// and nothing is saved.
			this.m_objAnaHickey = new clsANA_OPERATIONHICKEY();
			if(m_tbName.Text.Trim() == "")
                jalmeDor.Pub.Utility.clsMessageBox.Show("请输入品名！");
			else
			{
				//从列表中获得物品ID,CheckRecord_ID
				if(m_tbName.Tag != null)
				{
					this.m_objAnaHickey.m_strHickeyID = ((clsANA_OPERATIONHICKEY)m_tbName.Tag).m_strHickeyID;
					this.m_objAnaHickey.m_strCheckRecord_ID = ((clsANA_OPERATIONHICKEY)m_tbName.Tag).m_strCheckRecord_ID;
				}
				//以下参数从编辑框中得到
				this.m_objAnaHickey.m_strHickeyBeforeAmount = this.m_tbSQ.Text.Trim();
				this.m_objAnaHickey.m_strHickeyAssociateWith = this.m_tbJJ.Text.Trim();
				this.m_objAnaHickey.m_strHickeyCCelomBefore = this.m_tbGTQ.Text.Trim();
				this.m_objAnaHickey.m_strHickeyCCelomAfter = this.m_tbGTH.Text.Trim();
				this.m_objAnaHickey.m_strHickeyOPSAfter = this.m_tbSH.Text.Trim();

				Inf_clsAnaHickeyOperation o_ServiceClient;

				// With no Tag, the item has no sheet yet. After the user confirms, a sheet is
				// built from the header fields and the current patient and then added. The new ID
				// in p_strRecord_ID becomes the item's sheet ID. Cancelling or a failed add
				// returns and leaves the editor as it was.
				if(m_tbName.Tag == null)//需要首先保存选定的备选包到本次手术清单中
				{
					if((System.Windows.Forms.MessageBox.Show("此清单记录需要先保存，才能修改列表信息，是否现在保存?", "保存确认", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)) 
						return;
					clsAnaHickeyCheckRecord objCur = this.m_objGet();
					objCur.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
					objCur.m_dtInPatientDate = this.m_objCurrentPatient.m_datInPatientDate;
					objCur.m_dtModifyDate = DateTime.Now;
					Inf_clsAnaHickeyCheckRecordService o_ServiceCheck = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create< Inf_clsAnaHickeyCheckRecordService>();
					//新增手术记录表
					if (o_ServiceCheck.m_lngAddNew(objCur,ref p_strRecord_ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
					{
						System.Windows.Forms.MessageBox.Show("保存失败！", "提示");
						return;
					}
					else
					{
						o_ServiceCheck = null;
						m_objAnaHickey.m_strCheckRecord_ID = p_strRecord_ID;
					}
				}
				else
				{
					m_objAnaHickey.m_strCheckRecord_ID = ((clsANA_OPERATIONHICKEY)m_tbName.Tag).m_strCheckRecord_ID;
				}
				// Both branches wrap the single item in an ArrayList, because the service takes a
				// list plus a sheet ID.
				o_ServiceClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>();
				//新增一条手术器械信息
				if(m_tbName.Tag == null)//新增
				{
					System.Collections.ArrayList arlHickeyOperation = new System.Collections.ArrayList();	
					arlHickeyOperation.Add(m_objAnaHickey);
					// 保存新物品
					long m_lngRes = o_ServiceClient.m_lngAddNew(arlHickeyOperation,m_objAnaHickey.m_strCheckRecord_ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
					// On success, the list is reloaded from the service for this sheet. The reload
					// replaces every row shown, including rows that have not been saved.
					if (m_lngRes >0)
                        this.m_mthAnaItemsIndexChangedEvent(m_objAnaHickey.m_strCheckRecord_ID);
					else 
					{
						jalmeDor.Pub.Utility.clsMessageBox.Show("添加失败！");
						// Returning here skips the clearing below, so the user's entries stay for
						// another try.
						return;
					}
				}
				else//修改
				{
					System.Collections.ArrayList arlHickeyOperation = new System.Collections.ArrayList();	
					arlHickeyOperation.Add(m_objAnaHickey);
					//保存修改的物品
					long m_lngRes = o_ServiceClient.m_lngModifyInfo(arlHickeyOperation,m_objAnaHickey.m_strCheckRecord_ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
					if (m_lngRes >0)
                        this.m_mthAnaItemsIndexChangedEvent(m_objAnaHickey.m_strCheckRecord_ID);
					else 
					{
                        jalmeDor.Pub.Utility.clsMessageBox.Show("修改失败！");
						return;
					}
				}
				// clear_list empties only the five count boxes. The name box and its Tag keep
				// their values.
				clear_list();
				SetEnable_list(false);
				o_ServiceClient = null;
			}
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// A patient must be selected. The header comes from the current controls through
			// m_objGet.
			if(this.m_objCurrentPatient == null)
                jalmeDor.Pub.Utility.clsMessageBox.Show("请指定病人");
			else
			{
				long m_Res = 0;
				clsAnaHickeyCheckRecord objRecord = m_objGet();
				// Compares only the short-date strings of the last modify date and now, in the
				// current culture. For example, a sheet modified at 09:00 today and saved again at
				// 15:00 gives equal strings, so the user is asked to confirm.
				if(m_objCurRecord != null && m_objCurRecord.m_dtModifyDate.ToString ("d")  == System.DateTime.Now.ToString("d"))
				{
					if((System.Windows.Forms.MessageBox.Show("此病人已经保存过此清单记录，是否再次保存?", "保存确认", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)) 
						return;
				}
				Inf_clsAnaHickeyCheckRecordService o_ServiceCheck = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyCheckRecordService>();
				Inf_clsAnaHickeyOperation o_ServiceClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>();
				if(m_objCurRecord == null)//新建记录
				{
					objRecord.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
					objRecord.m_dtInPatientDate = this.m_objCurrentPatient.m_datInPatientDate;
					objRecord.m_dtModifyDate = DateTime.Now;
					//保存记录，并获得记录ID
					m_Res = o_ServiceCheck.m_lngAddNew(objRecord,ref p_strRecord_ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
					objRecord.m_strHickeyID = p_strRecord_ID;
					//保存手术物品记录
					if(m_Res >0 && o_ServiceClient.m_lngAddNew(this.RecordList_GetArr(),p_strRecord_ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
						jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败！");
					//增加新保存的记录到树结点
					if(m_Res > 0)
					{
						// Node text uses the modify date in the "yyyy-MM-dd HH:mm" format, as in
						// m_mthGetRecordList, and the Tag holds the record so later selection can
						// show it.
						System.Windows.Forms.TreeNode nodChild = new System.Windows.Forms.TreeNode(objRecord.m_dtModifyDate.ToString("yyyy-MM-dd HH:mm"));
						nodChild.Tag = objRecord;
						m_trvRecordDate.Nodes[0].Nodes.Add(nodChild);
						this.m_objCurRecord = objRecord;
						m_trvRecordDate.SelectedNode = nodChild;
					}
					else
						jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败！");
				}
				else//修改原有记录
				{
					// Modify: the original patient, dates and ID are kept so the service updates
					// the same sheet. The modify date is not refreshed, so the same-day prompt
					// still compares against the first save.
					objRecord.m_strInPatientID = m_objCurRecord.m_strInPatientID;
					objRecord.m_dtInPatientDate = m_objCurRecord.m_dtInPatientDate;
					objRecord.m_dtModifyDate = m_objCurRecord.m_dtModifyDate;
					objRecord.m_strHickeyID =m_objCurRecord.m_strHickeyID;
					if(o_ServiceCheck.m_lngModify(objRecord,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) >0)
					{
						//保存手术物品记录
						if(o_ServiceClient.m_lngModifyInfo(this.RecordList_GetNewArr(),objRecord.m_strHickeyID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
							jalmeDor.Pub.Utility.clsMessageBox.Show("修改失败！");
						// After a successful modify, the current record and the selected node's
						// Tag are replaced with the newly built object.
						this.m_objCurRecord = objRecord;
						m_trvRecordDate.SelectedNode.Tag = objRecord;
					}
					else
						jalmeDor.Pub.Utility.clsMessageBox.Show("修改失败！");
				}
				o_ServiceCheck = null;
				o_ServiceClient = null;
				m_trvRecordDate.Nodes[0].Expand();
			}
		}

		private void m_cmdDel_Click(object sender, System.EventArgs e)
		{
			this.clear_list();
		}

		private void m_btnDel_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no node or the root node is selected, or when no sheet is current.
			if(this.m_trvRecordDate.SelectedNode == null) return;
			if(this.m_trvRecordDate.SelectedNode == this.m_trvRecordDate.Nodes[0]) return;
			if(this.m_objCurRecord!=null) 
			{
				if(System.Windows.Forms.MessageBox.Show(this, "您真的要删除该条记录吗?", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				Inf_clsAnaHickeyCheckRecordService o_ServiceCheck = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyCheckRecordService>();
				long m_Res = o_ServiceCheck.m_lngDelete(this.m_objCurRecord,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				if(m_Res > 0)
				{
					// The node is removed only if the service reports success. Selecting the root
					// afterwards leaves no sheet selected.
					m_trvRecordDate.SelectedNode.Remove();
					m_trvRecordDate.SelectedNode = m_trvRecordDate.Nodes[0];
				}
				o_ServiceCheck = null;
			}
		}
		/// <summary>
		/// Public entry point that reloads the item list for the given sheet ID. m_cmdSave_Click
		/// calls it after each successful item save.
		/// </summary>
		public void m_mthAnaItemsIndexChangedEvent(string m_strCheckRecord_ID)
		{
			m_mthShowList(m_strCheckRecord_ID);//获得器械物品列表
		}
		
		/// <summary>
		/// 数据块显示
		/// </summary>
		/// <param name="m_objItem"></param>
		private void m_mthShow(clsAnaHickeyCheckRecord m_objItem)
		{
			// Fills the header controls from the record, then loads its items using m_strHickeyID,
			// the field btn_Save_Click sets to the sheet ID.
			this.m_dtRegisterDate.Value = m_objItem.m_dtRegisterDate;
			m_mthSetBoolValue(m_objItem.m_strOperatClass.Trim());
			this.m_rtbHickeyEt.Text = m_objItem.m_strOperatEt;

			m_mthShowList(m_objItem.m_strHickeyID);//获得器械物品列表
		}
		/// <summary>
		/// 检查CheckBox的状态
		/// </summary>
		/// <param name="strClass"></param>
		private void m_mthSetBoolValue(string strClass)
		{
			// Only an exact match with the first checkbox's text ticks that box. Any other value,
			// including an empty string, ticks the second box. Because GetOPSClass returns the
			// second box's text when the first is unticked, a sheet saved with neither box ticked
			// reloads with the second box ticked.
			if(strClass == "常规")
			{
				m_chbClass1.Checked = true;
				m_chbClass2.Checked   = false;
			}
			else
			{
				m_chbClass2.Checked = true;
				m_chbClass1.Checked = false;
			}
		}
		//获得这条手术单中的一个器械物品清点记录单
		private void m_mthShowList(string strRecID)
		{
			// The list is cleared first, so a null or empty ID leaves it empty. Each row's Tag is
			// the object from the service, so edit and delete can read its item and sheet IDs.
			this.lsvRecordList.Items.Clear();
			ListViewItem item = null;
			Inf_clsAnaHickeyOperation  o_ServiceClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>();
			//根据手术记录ID查找手术记录单中的所有器械物品
			if(strRecID!=null && strRecID!="")
			{
				clsANA_OPERATIONHICKEY[] parrHickeyOperationValue;
				// The rows are added only when the service returns a positive result. Otherwise
				// the list stays empty.
				if(o_ServiceClient.m_lngGetInfo(strRecID,out parrHickeyOperationValue,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)>0)
				{
					foreach(clsANA_OPERATIONHICKEY HickeyOperation in parrHickeyOperationValue)
					{
						item = new ListViewItem(HickeyOperation.m_strOperationHickeyName);
						item.SubItems.Add(HickeyOperation.m_strHickeyBeforeAmount);
						item.SubItems.Add(HickeyOperation.m_strHickeyAssociateWith);
						item.SubItems.Add(HickeyOperation.m_strHickeyCCelomBefore);
						item.SubItems.Add(HickeyOperation.m_strHickeyCCelomAfter);
						item.SubItems.Add(HickeyOperation.m_strHickeyOPSAfter);
						item.Tag = HickeyOperation;
						this.lsvRecordList.Items.Add(item);
					}
				}
			}
			o_ServiceClient = null;
		}
		//清除清点数据
		private void clear_list()
		{
			this.m_tbJJ.Text = "";
			this.m_tbGTH.Text = "";
			this.m_tbGTQ.Text = "";
			this.m_tbSQ.Text = "";
			this.m_tbSH.Text = "";
		}

		//设置编辑表格时，编辑框的状态，在只读状态和编辑状态下选择
		private void SetEnable_list(bool bStatic)
		{
			// true makes the item editor and its two buttons editable, and false makes them
			// read-only.
			this.m_tbName.Enabled = bStatic;
			this.m_tbJJ.Enabled = bStatic;
			this.m_tbGTH.Enabled = bStatic;
			this.m_tbGTQ.Enabled = bStatic;
			this.m_tbSQ.Enabled = bStatic;
			this.m_tbSH.Enabled = bStatic;
			this.m_cmdSave.Enabled = bStatic;
			this.m_cmdDel.Enabled = bStatic;
		}

		private void m_mthClear()
		{
			// Resets the header and item list and forgets the current sheet. The nurse boxes and
			// the item editor are not changed.
			this.m_dtRegisterDate.Value = DateTime.Now;
			m_chbClass1.Checked = false;
			m_chbClass2.Checked = false;
			this.m_rtbHickeyEt.Text = "";
			this.m_objCurRecord = null;
			this.lsvRecordList.Items.Clear();
		}

		/// <summary>
		/// 得到手术分类
		/// </summary>
		/// <returns></returns>
		private string GetOPSClass()
		{
			if(m_chbClass1.Checked) return m_chbClass1.Text;
			else
				return m_chbClass2.Text;
		}

		/// <summary>
		/// 取得编辑框中的数据
		/// </summary>
		/// <returns></returns>
		private clsAnaHickeyCheckRecord m_objGet()
		{
			// Builds the header from the controls with status 0 and the modify time set to now.
			// Patient fields are left for the caller to fill.
			clsAnaHickeyCheckRecord m_objItem = new clsAnaHickeyCheckRecord();
			m_objItem.m_dtRegisterDate = this.m_dtRegisterDate.Value;
			m_objItem.m_dtModifyDate = System.DateTime.Now;
			m_objItem.m_strOperatClass = GetOPSClass();
			m_objItem.m_strOperatEt = m_rtbHickeyEt.Text.Trim();
			m_objItem.m_intStatus = 0;
			return m_objItem;
		}

	
		//获取当前列表中数据,以数组形式输出
		private System.Collections.ArrayList RecordList_GetArr()
		{
			// Builds one new object per row. The name and counts come from the cell text, and
			// m_objHickey comes from the row's Tag, so every Tag must be a clsANA_OPERATIONHICKEY.
			// With no rows, it returns an empty list.
			System.Collections.ArrayList parrReturn = new System.Collections.ArrayList();
			clsANA_OPERATIONHICKEY objAnaHickeyOperation = null;
			if (this.lsvRecordList.Items.Count >0)
			{
				for (int i=0;i<this.lsvRecordList.Items.Count;i++)
				{
					objAnaHickeyOperation = new clsANA_OPERATIONHICKEY();
					objAnaHickeyOperation.m_strOperationHickeyName = this.lsvRecordList.Items[i].SubItems[0].Text;
					objAnaHickeyOperation.m_objHickey = ((clsANA_OPERATIONHICKEY)this.lsvRecordList.Items[i].Tag).m_objHickey;
					objAnaHickeyOperation.m_strPat_ID = this.m_objCurrentPatient.m_strInPatientID;
					objAnaHickeyOperation.m_strHickeyBeforeAmount =this.lsvRecordList.Items[i].SubItems[1].Text;
					objAnaHickeyOperation.m_strHickeyAssociateWith = this.lsvRecordList.Items[i].SubItems[2].Text;
					objAnaHickeyOperation.m_strHickeyCCelomBefore = this.lsvRecordList.Items[i].SubItems[3].Text;
										objAnaHickeyOperation.m_strHickeyCCelomAfter = this.lsvRecordList.Items[i].SubItems[4].Text;
										objAnaHickeyOperation.m_strHickeyOPSAfter = this.lsvRecordList.Items[i].SubItems[5].Text;
									parrReturn.Add(objAnaHickeyOperation);
								}
							}
			return parrReturn;
			}
	

		/// <summary>
		/// 取列表中数据
		/// </summary>
		/// <returns></returns>
		private System.Collections.ArrayList RecordList_GetNewArr()
		{
			// Rows whose Tag has no m_objHickey get a new object that carries only the item ID.
			// Otherwise the Tag object itself is reused, so the cell values written below also
			// change the object held by that row.
			System.Collections.ArrayList parrReturn = new System.Collections.ArrayList();
			if (this.lsvRecordList.Items.Count > 0)
			{
				for (int i=0;i<this.lsvRecordList.Items.Count;i++)
				{
					clsANA_OPERATIONHICKEY objAnaHickeyOperation = new clsANA_OPERATIONHICKEY();
					if(((clsANA_OPERATIONHICKEY)this.lsvRecordList.Items[i].Tag).m_objHickey ==null)//修改后新增清单序号
						objAnaHickeyOperation.m_strHickeyID = ((clsANA_OPERATIONHICKEY)this.lsvRecordList.Items[i].Tag).m_strHickeyID;
					else
						objAnaHickeyOperation =(clsANA_OPERATIONHICKEY)this.lsvRecordList.Items[i].Tag;
					// The cell text overwrites the name and the five counts on whichever object
					// was chosen above.
					objAnaHickeyOperation.m_strOperationHickeyName = this.lsvRecordList.Items[i].SubItems[0].Text;
					objAnaHickeyOperation.m_strPat_ID = this.m_objCurrentPatient.m_strInPatientID;
					objAnaHickeyOperation.m_strHickeyBeforeAmount = this.lsvRecordList.Items[i].SubItems[1].Text;
					objAnaHickeyOperation.m_strHickeyAssociateWith = this.lsvRecordList.Items[i].SubItems[2].Text;
					objAnaHickeyOperation.m_strHickeyCCelomBefore = this.lsvRecordList.Items[i].SubItems[3].Text;
					objAnaHickeyOperation.m_strHickeyCCelomAfter = this.lsvRecordList.Items[i].SubItems[4].Text;
					objAnaHickeyOperation.m_strHickeyOPSAfter = this.lsvRecordList.Items[i].SubItems[5].Text;
					parrReturn.Add(objAnaHickeyOperation);
					objAnaHickeyOperation = null;
				}
			}
			return parrReturn;
		}
		/// <summary>
		/// 刷新lsv列表中数据
		/// </summary>
		private void Refresh_lsv()
		{
			// Each picked entry is wrapped in a new clsANA_OPERATIONHICKEY. The name comes from
			// m_strHickeyName, and the count cells take the new object's unset field values, so
			// counts must be entered afterwards. The list is not cleared first.
			ListViewItem item = null;
			if(arlHickey != null && arlHickey.Count >0)
			{
				foreach (clsAnaHickey objHickey in arlHickey)
				{
					clsANA_OPERATIONHICKEY HickeyOperation = new clsANA_OPERATIONHICKEY();
					HickeyOperation.m_objHickey = objHickey;
					item = new ListViewItem(HickeyOperation.m_objHickey.m_strHickeyName);
					item.SubItems.Add(HickeyOperation.m_strHickeyBeforeAmount);
					item.SubItems.Add(HickeyOperation.m_strHickeyAssociateWith);
					item.SubItems.Add(HickeyOperation.m_strHickeyCCelomBefore);
					item.SubItems.Add(HickeyOperation.m_strHickeyCCelomAfter);
					item.SubItems.Add(HickeyOperation.m_strHickeyOPSAfter);
					item.Tag = HickeyOperation;
					this.lsvRecordList.Items.Add(item);
				}
			}
		}
		/// <summary>
		/// 列出病人的清点记录单
		/// </summary>
		protected override void m_mthGetRecordList(jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
		{
			// The tree is rebuilt for the selected patient: one child node per sheet returned,
			// with its record as the Tag. If the service call fails, the root is left empty and is
			// still expanded.
			this.m_trnRoot.Nodes.Clear();
			m_trvRecordDate.SelectedNode = null;
			clsAnaHickeyCheckRecord[] objRecordArr;
			Inf_clsAnaHickeyCheckRecordService o_ServiceCheck = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaHickeyCheckRecordService>();
			if(o_ServiceCheck.m_lngGetRecordList(p_objSelectedPatient.m_strInPatientID,out objRecordArr,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
			{
				foreach(clsAnaHickeyCheckRecord objRecord in objRecordArr)
				{
					System.Windows.Forms.TreeNode nodChild = new System.Windows.Forms.TreeNode(objRecord.m_dtModifyDate.ToString("yyyy-MM-dd HH:mm"));
					nodChild.Tag = objRecord;
					this.m_trnRoot.Nodes.Add(nodChild);
				}
			}
			this.m_trnRoot.Expand();
			// The inherited node selection runs after the tree is filled.
			this.m_mthSetNodeSelected();
		}

		protected override void m_trvRecordDate_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The list and the current sheet are cleared before looking at the selection.
			// Selecting the root resets the screen. Selecting a child node whose Tag is a sheet
			// shows that sheet and makes it current. Any other node resets the screen.
			this.lsvRecordList.Items.Clear();
			if(this.m_trvRecordDate.SelectedNode == null)
			{
				m_btnPrint.Enabled =true;
			}
			this.m_objCurRecord = null;
			if(this.m_trvRecordDate.SelectedNode == null) return;

			if(this.m_trvRecordDate.SelectedNode.Parent == null)//父节点
			{
				m_mthClear();
			}
			else
			{
				clsAnaHickeyCheckRecord objRecord = this.m_trvRecordDate.SelectedNode.Tag as clsAnaHickeyCheckRecord;
				if(objRecord == null)
					m_mthClear();
				else
				{
					m_mthShow(objRecord);
					m_objCurRecord = objRecord;
				}
			}
		}
		/// <summary>
		/// 打印器械物品
		/// </summary>
		private void m_btnPrint_Click(object sender, System.EventArgs e)
		{
        }
	}
}
