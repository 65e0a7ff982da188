/*
 * Shows a ward operation report in an MDI child window: a filter strip sits above a Sybase
 * DataWindow, and the window passes every action to a clsCtl_Report_d_bih_operation controller.
 * CreateController makes that controller and hands it this form. Each handler then casts
 * objController back to that type, so the cast works only after CreateController has run. Query,
 * print, preview and bed-list actions reach the controller from buttons, from Ctrl shortcuts, or
 * from a change of order-type radio button. Esc closes the window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
	/// <summary>
	/// frmReport_d_bih_operation 的摘要说明。
	/// </summary>
	public class frmReport_d_bih_operation : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
	
		#region 自动生成
		public frmReport_d_bih_operation() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set by ShowWithParm from the first ';'-separated segment of its argument.
		/// </summary>
		internal string m_strORDERID_VCHR;

		/// <summary>
		/// Reads a parameter before showing the form. With "123;2" the order id becomes "123" and
		/// the controller's printer type becomes 2. With "123" only the order id is set and the
		/// printer type keeps its current value.
		/// </summary>
		public void ShowWithParm(string p_str)
		{
			string[] arr = p_str.Split(';');
			m_strORDERID_VCHR = arr[0];
			if (arr.Length > 1)
			{
				// int.TryParse writes straight into the controller's field, so a segment that is
				// not a number, such as "x", sets the printer type to 0.
				int.TryParse(arr[1], out ((clsCtl_Report_d_bih_operation)objController).m_intPrinterType);
			}
			base.Show();
		}


		/// <summary>
		/// Every other handler in the form casts the controller created here back to this type.
		/// </summary>
		public override void CreateController()
		{
			objController = new clsCtl_Report_d_bih_operation();
			objController.Set_GUI_Apperance(this);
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


		private System.ComponentModel.IContainer components;
		public Sybase.DataWindow.DataWindowControl dw_1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox m_txtBedId;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.RadioButton m_rdoTakeMed;
		public System.Windows.Forms.RadioButton m_rdoShortRe;
		public System.Windows.Forms.RadioButton m_rdoShort;
		public System.Windows.Forms.RadioButton m_rdoLongRe;
		public System.Windows.Forms.RadioButton m_rdoLong;
		public System.Windows.Forms.RadioButton m_rdoALL;
		internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
		private System.Windows.Forms.Label label3;
		internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
		internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
		public PinkieControls.ButtonXP m_cmdQuery;
		private PinkieControls.ButtonXP m_btnPrint;
		private PinkieControls.ButtonXP m_btnBed;
		private PinkieControls.ButtonXP m_cmdPrintView;
        private PinkieControls.ButtonXP m_btnCancel;
		internal System.Windows.Forms.ComboBox m_cbbSerchType;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label m_lbDesc;
		internal System.Windows.Forms.CheckBox m_cboHis;

		#endregion
		
		#region windows Generated Code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.dw_1 = new Sybase.DataWindow.DataWindowControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
			this.m_rdoShort = new System.Windows.Forms.RadioButton();
			this.m_rdoLong = new System.Windows.Forms.RadioButton();
			this.m_rdoALL = new System.Windows.Forms.RadioButton();
			this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
			this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
			this.m_lbDesc = new System.Windows.Forms.Label();
			this.m_cmdPrintView = new PinkieControls.ButtonXP();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_cmdQuery = new PinkieControls.ButtonXP();
			this.m_btnPrint = new PinkieControls.ButtonXP();
			this.m_btnBed = new PinkieControls.ButtonXP();
			this.m_btnCancel = new PinkieControls.ButtonXP();
			this.label4 = new System.Windows.Forms.Label();
			this.m_txtBedId = new System.Windows.Forms.TextBox();
			this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
			this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.m_cboHis = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dw_1
			// 
			this.dw_1.ControlBox = true;
			this.dw_1.DataWindowObject = "";
			this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dw_1.LibraryList = "";
			this.dw_1.Location = new System.Drawing.Point(0, 117);
			this.dw_1.Name = "dw_1";
			this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both ;
			this.dw_1.Size = new System.Drawing.Size(1028, 636);
			this.dw_1.TabIndex = 19;
			this.dw_1.Text = "dataWindowControl1";
            this.dw_1.DataWindowCreated += new Sybase.DataWindow.DataWindowCreatedEventHandler(this.dw_1_DataWindowCreated);

			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_cboHis);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.m_cbbSerchType);
			this.groupBox1.Controls.Add(this.m_rdoShortRe );
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.m_rdoLongRe );
			this.groupBox1.Controls.Add(this.m_lbDesc );
			this.groupBox1.Controls.Add(this.m_cmdPrintView );
			this.groupBox1.Controls.Add(this.panel1 );
			this.groupBox1.Controls.Add(this.label4 );
			this.groupBox1.Controls.Add(this.m_txtBedId );
			this.groupBox1.Controls.Add(this.m_dtpBeginDat );
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.m_txtArea );
			this.groupBox1.Controls.Add(this.m_dtpEndDate );
			this.groupBox1.Controls.Add(this.label2 );
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1028, 117);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_rdoTakeMed);
			this.groupBox2.Controls.Add(this.m_rdoShort);
			this.groupBox2.Controls.Add(this.m_rdoLong);
			this.groupBox2.Controls.Add(this.m_rdoALL);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(17, 67);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(408, 42);
			this.groupBox2.TabIndex = 59;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "医嘱类型";
			// 
			// m_rdoTakeMed
			// 
			this.m_rdoTakeMed.AutoSize = true;
			this.m_rdoTakeMed.Location = new System.Drawing.Point(325, 18);
			this.m_rdoTakeMed.Name = "m_rdoTakeMed";
			this.m_rdoTakeMed.Size = new System.Drawing.Size(67, 18);
			this.m_rdoTakeMed.TabIndex = 38;
			this.m_rdoTakeMed.Text = "带  药";
			this.m_rdoTakeMed.UseVisualStyleBackColor = true;
			this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(m_rdCheckedChanged);
			// 
			// m_rdoShort
			// 
			this.m_rdoShort.AutoSize = true;
			this.m_rdoShort.Location = new System.Drawing.Point(225, 18);
			this.m_rdoShort.Name = "m_rdoShort";
			this.m_rdoShort.Size = new System.Drawing.Size(67, 18);
			this.m_rdoShort.TabIndex = 36;
			this.m_rdoShort.Text = "临  时";
			this.m_rdoShort.UseVisualStyleBackColor = true;
			this.m_rdoShort.CheckedChanged += new System.EventHandler(m_rdCheckedChanged);
			// 
			// m_rdoLong
			// 
			this.m_rdoLong.AutoSize = true;
			this.m_rdoLong.Location = new System.Drawing.Point(125, 18);
			this.m_rdoLong.Name = "m_rdoLong";
			this.m_rdoLong.Size = new System.Drawing.Size(67, 18);
			this.m_rdoLong.TabIndex = 34;
			this.m_rdoLong.Text = "长  期";
			this.m_rdoLong.UseVisualStyleBackColor = true;
			this.m_rdoLong.CheckedChanged += new System.EventHandler(m_rdCheckedChanged);
			// 
			// m_rdoALL
			// 
			this.m_rdoALL.AutoSize = true;
			this.m_rdoALL.Checked = true;
			this.m_rdoALL.Location = new System.Drawing.Point(25, 18);
			this.m_rdoALL.Name = "m_rdoALL";
			this.m_rdoALL.Size = new System.Drawing.Size(67, 18);
			this.m_rdoALL.TabIndex = 33;
			this.m_rdoALL.TabStop = true;
			this.m_rdoALL.Text = "全  部";
			this.m_rdoALL.UseVisualStyleBackColor = true;
			this.m_rdoALL.CheckedChanged += new System.EventHandler(m_rdCheckedChanged);
			// 
			// m_cbbSerchType
			// 
			this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbbSerchType.FormattingEnabled = true;
			this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "按打印时间"});
			this.m_cbbSerchType.Location = new System.Drawing.Point(308, 24);
			this.m_cbbSerchType.Name = "m_cbbSerchType";
			this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
			this.m_cbbSerchType.TabIndex = 71;
			// 
			// m_rdoShortRe
			// 
			this.m_rdoShortRe.AutoSize = true;
			this.m_rdoShortRe.Location = new System.Drawing.Point(320, 53);
			this.m_rdoShortRe.Name = "m_rdoShortRe";
			this.m_rdoShortRe.Size = new System.Drawing.Size(109, 18);
			this.m_rdoShortRe.TabIndex = 37;
			this.m_rdoShortRe.Text = "临 时＋补 次";
			this.m_rdoShortRe.UseVisualStyleBackColor = true;
			this.m_rdoShortRe.Visible = false;
			this.m_rdoShortRe.CheckedChanged += new System.EventHandler(m_rdCheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(246, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 14);
			this.label5.TabIndex = 72;
			this.label5.Text = "查询方式";
			// 
			// m_rdoLongRe
			// 
			this.m_rdoLongRe.AutoSize = true;
			this.m_rdoLongRe.Location = new System.Drawing.Point(85, 53);
			this.m_rdoLongRe.Name = "m_rdoLongRe";
			this.m_rdoLongRe.Size = new System.Drawing.Size(109, 18);
			this.m_rdoLongRe.TabIndex = 35;
			this.m_rdoLongRe.Text = "长 期＋补 次";
			this.m_rdoLongRe.UseVisualStyleBackColor = true;
			this.m_rdoLongRe.Visible = false;
			this.m_rdoLongRe.CheckedChanged += new System.EventHandler(m_rdCheckedChanged);
			// 
			// m_lbDesc
			// 
			this.m_lbDesc.AutoSize = true;
			this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
			this.m_lbDesc.Location = new System.Drawing.Point(413, 51);
			this.m_lbDesc.Name = "m_lbDesc";
			this.m_lbDesc.Size = new System.Drawing.Size(217, 14);
			this.m_lbDesc.TabIndex = 70;
			this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
			// 
			// m_cmdPrintView
			// 
			this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdPrintView.DefaultScheme = true;
			this.m_cmdPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdPrintView.Hint = "";
			this.m_cmdPrintView.Location = new System.Drawing.Point(661, 65);
			this.m_cmdPrintView.Name = "m_cmdPrintView";
			this.m_cmdPrintView.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
			this.m_cmdPrintView.TabIndex = 55;
			this.m_cmdPrintView.Text = "打印预览(&V)";
			this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.m_cmdQuery);
			this.panel1.Controls.Add(this.m_btnPrint);
			this.panel1.Controls.Add(this.m_btnBed);
			this.panel1.Controls.Add(this.m_btnCancel);
			this.panel1.Location = new System.Drawing.Point(769, 15);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(233, 90);
			this.panel1.TabIndex = 67;
			// 
			// m_cmdQuery
			// 
			this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdQuery.DefaultScheme = true;
			this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdQuery.Hint = "";
			this.m_cmdQuery.Location = new System.Drawing.Point(5, 3);
			this.m_cmdQuery.Name = "m_cmdQuery";
			this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdQuery.Size = new System.Drawing.Size(107, 33);
			this.m_cmdQuery.TabIndex = 54;
			this.m_cmdQuery.Text = "查询(&F)";
			this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
			// 
			// m_btnPrint
			// 
			this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_btnPrint.DefaultScheme = true;
			this.m_btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnPrint.Hint = "";
			this.m_btnPrint.Location = new System.Drawing.Point(5, 50);
			this.m_btnPrint.Name = "m_btnPrint";
			this.m_btnPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_btnPrint.Size = new System.Drawing.Size(107, 33);
			this.m_btnPrint.TabIndex = 63;
			this.m_btnPrint.Text = "打印(&P)";
			this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
			// 
			// m_btnBed
			// 
			this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_btnBed.DefaultScheme = true;
			this.m_btnBed.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnBed.Hint = "";
			this.m_btnBed.Location = new System.Drawing.Point(118, 3);
			this.m_btnBed.Name = "m_btnBed";
			this.m_btnBed.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_btnBed.Size = new System.Drawing.Size(107, 33);
			this.m_btnBed.TabIndex = 60;
			this.m_btnBed.Text = "床位(&B)";
			this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_btnCancel.DefaultScheme = true;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnCancel.Hint = "";
			this.m_btnCancel.Location = new System.Drawing.Point(118, 50);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_btnCancel.Size = new System.Drawing.Size(107, 33);
			this.m_btnCancel.TabIndex = 56;
			this.m_btnCancel.Text = "退出(&Esc)";
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(564, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 14);
			this.label4.TabIndex = 62;
			this.label4.Text = "床位数组:";
			this.label4.Visible = false;
			// 
			// m_txtBedId
			// 
			this.m_txtBedId.Location = new System.Drawing.Point(640, 6);
			this.m_txtBedId.Name = "m_txtBedId";
			this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
			this.m_txtBedId.TabIndex = 61;
			this.m_txtBedId.Visible = false;
			// 
			// m_dtpBeginDat
			// 
			this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
			this.m_dtpBeginDat.Location = new System.Drawing.Point(433, 24);
			this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
			this.m_dtpBeginDat.Name = "m_dtpBeginDat";
			this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
			this.m_dtpBeginDat.TabIndex = 57;
			// 
			// label3
			// 
			this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label3.Location = new System.Drawing.Point(16, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 27);
			this.label3.TabIndex = 50;
			this.label3.Text = "病 区";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtArea
			// 
			this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_txtArea.Location = new System.Drawing.Point(82, 23);
			this.m_txtArea.Name = "m_txtArea";
			this.m_txtArea.Size = new System.Drawing.Size(135, 23);
			this.m_txtArea.TabIndex = 51;
			this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
			this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
			this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
			// 
			// m_dtpEndDate
			// 
			this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
			this.m_dtpEndDate.Location = new System.Drawing.Point(428, 0);
			this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
			this.m_dtpEndDate.Name = "m_dtpEndDate";
			this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
			this.m_dtpEndDate.TabIndex = 58;
			this.m_dtpEndDate.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(397, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 14);
			this.label2.TabIndex = 53;
			this.label2.Text = "~~~";
			this.label2.Visible = false;
			// 
			// m_cboHis
			// 
			this.m_cboHis.AutoSize = true;
			this.m_cboHis.Location = new System.Drawing.Point(431, 85);
			this.m_cboHis.Name = "m_cboHis";
			this.m_cboHis.Size = new System.Drawing.Size(82, 18);
			this.m_cboHis.TabIndex = 78;
			this.m_cboHis.Text = "含已结算";
			this.m_cboHis.UseVisualStyleBackColor = true;
			// 
			// frmReport_d_bih_operation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1028, 753);
			this.Controls.Add(this.dw_1);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("宋体", 10.5F);
			this.KeyPreview = true;
			this.Name = "frmReport_d_bih_operation";
			this.Text = "病区手术单";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
			this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		internal System.Collections.Hashtable m_hasRegId=new Hashtable();

		#region 界面处理
		private void frmReport_d_bih_treat_Load(object sender, System.EventArgs e)
		{
			((clsCtl_Report_d_bih_operation)objController).m_intData();
		}

		private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
		{
			((clsCtl_Report_d_bih_operation)objController).m_txtAreaInitListView(lvwList);
		}

		private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
		{
			((clsCtl_Report_d_bih_operation)objController).m_txtAreaFindItem(strFindCode, lvwList);
		}

		private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
		{
			((clsCtl_Report_d_bih_operation)objController).m_txtAreaSelectItem(lviSelected);
		}

		public void m_cmdQuery_Click(object sender, System.EventArgs e)
		{
			// The wait cursor stays up for the whole synchronous query and is reset after the
			// controller returns.
			Cursor = Cursors.WaitCursor;
			((clsCtl_Report_d_bih_operation)objController).m_lngGetBihTreatBill();
			Cursor = Cursors.Default;
		}
		#endregion

		#region 按钮处理

		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{			
			((clsCtl_Report_d_bih_operation)objController).ViewTheDataWindow();
		}

		/// <summary>
		/// Escape in the form's KeyDown handler also routes here.
		/// </summary>
		private void buttonXP3_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				m_dtpEndDate.Focus();
			}
		}

		private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				m_cmdQuery.Focus();
			}
		}

		/// <summary>
		/// KeyPreview is true, so this handler sees keys before the focused child control does.
		/// Escape is acted on whatever modifiers are held.
		/// </summary>
		private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Escape:
					buttonXP3_Click(null,null);
					break;
			}

			// The check is for equality, so Ctrl+Shift+F or Ctrl+Alt+P does not trigger a
			// shortcut. Only Control on its own does.
			if (e.Modifiers == Keys.Control)
			{
				switch(e.KeyCode)
				{
					case Keys.F:
						m_cmdQuery_Click(null,null);
						break;
					case Keys.P:
						m_btnPrint_Click(null,null);
						break;
					case Keys.V:
						m_cmdPrintView_Click(null,null);
						break;
					case Keys.B:
						m_btnBed_Click(null,null);
						break;
				}
			}
		}

		private void buttonXP1_Click(object sender, System.EventArgs e)
		{
			ArrayList al=new ArrayList();
			frmBedPatientList frmList=new frmBedPatientList();
			frmList.m_txtArea.Tag=m_txtArea.Tag;
			frmList.m_txtArea.Text=m_txtArea.Text;
			if (frmList.ShowDialog()==DialogResult.OK)
			{
				al=frmList.m_arrBedId;
				string strBedId="";
				for (int i=0;i<al.Count;i++)
				{
					strBedId+="'"+al[i]+"',";
				}
				strBedId=strBedId.TrimEnd(",".ToCharArray());
				m_txtBedId.Text=strBedId;
				m_cmdQuery_Click(null,null);
			}
		}

		/// <summary>
		/// Switching radio buttons raises CheckedChanged twice, once for the button being cleared
		/// and once for the button being set. The Checked test means the query runs only once.
		/// InitializeComponent sets m_rdoALL.Checked before it attaches this handler, so building
		/// the form runs no query.
		/// </summary>
		public void m_rdCheckedChanged(object sender, System.EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				m_cmdQuery_Click(null,null);
			}
		}

		/// <summary>
		/// The controller handles bed selection. This button does not fill m_txtBedId itself.
		/// </summary>
		private void m_btnBed_Click(object sender, System.EventArgs e)
		{
			((clsCtl_Report_d_bih_operation)objController).BedList();
		}

		private void m_cmdPrintView_Click(object sender, System.EventArgs e)
		{
			((clsCtl_Report_d_bih_operation)objController).ViewTheDataWindow();
		}

		/// <summary>
		/// Ctrl+P reaches this handler too. It sends the loaded DataWindow contents to the
		/// controller's print routine.
		/// </summary>
		private void m_btnPrint_Click(object sender, System.EventArgs e)
		{
			((clsCtl_Report_d_bih_operation)objController).PrintTheDwData();
		}

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
		{
		}
	}

}
