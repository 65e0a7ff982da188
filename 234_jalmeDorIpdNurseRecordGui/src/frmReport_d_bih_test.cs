/*
 * Builds the ward lab-test report window, with filters for ward, query mode, start time, order
 * type and "include" checkboxes above a Sybase DataWindow, and hands each query, print, preview,
 * bed list and item pick to a clsCtl_Report_d_bih_test controller created in CreateController.
 * Every handler casts objController to that type, so the controller must exist before any of them
 * runs. Radio buttons and checkboxes re-run the query at once through m_cmdQuery_Click. Form-level
 * shortcuts reach the same handlers as the buttons. ShowWithParm lets a caller preset an order id,
 * printer type and sample ids before showing the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlClient;
 
using jalmeDor;
using com.obsania.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;



namespace jalmeDor.Ipd.Nurse.Record.Gui
{
	/// <summary>
	/// 病区检验单报表
	/// </summary>
	public class frmReport_d_bih_test : jalmeDor.Base.Gui.frmMDI_Child_Base
	{

            /// <summary>
            /// Holds the first semicolon-separated field given to ShowWithParm; it stays null until
            /// that method runs.
            /// </summary>
            internal string m_strORDERID_VCHR;
           
            public void ShowWithParm(string p_str)
            {
                // Example: "A;2;s1*s2" gives order id "A", printer type 2 and sample list
                // "'s1','s2'". A string without ';' yields one element, so only the order id is
                // set. A null p_str throws here.
                string[] strParams = p_str.Split(';');
                m_strORDERID_VCHR = strParams[0];
                if (strParams.Length > 1)
                {
                    // Writes straight into the controller's field, so objController must already
                    // be a clsCtl_Report_d_bih_test or the cast throws. A non-numeric value makes
                    // TryParse store 0.
                    int.TryParse(strParams[1], out ((clsCtl_Report_d_bih_test)objController).m_intPrinterType);
                }
                if (strParams.Length > 2)
                {
                    // Each '*' becomes "','", and the whole string is wrapped in quotes, giving a
                    // quoted, comma-separated list such as 'a','b','c'.
                    m_strLisSampleID = "'" + strParams[2].Replace("*", "','") + "'";
                }
                this.Show();
            }
            /// <summary>
            /// Stays empty unless ShowWithParm received a third field.
            /// </summary>
            internal string m_strLisSampleID = string.Empty;
		#region 组件建立

		private System.ComponentModel.IContainer components;

		public frmReport_d_bih_test()
		{
			// Creates the controls and wires every event handler below. Until it runs, all control
			// fields are null.
			InitializeComponent();
		}

		#endregion

		#region Windows设计器生成的代码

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
		public System.Windows.Forms.Button m_cmdQuery;
		private System.Windows.Forms.Button m_btnPrint;
		private System.Windows.Forms.Button m_btnBed;
		private System.Windows.Forms.Button m_cmdPrintView;
		private System.Windows.Forms.Button m_btnCancel;
        internal System.Windows.Forms.ComboBox m_cbbSerchType;
		private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label m_lbDesc;
        internal CheckBox m_ckbOut;
        internal CheckBox m_ckbRepare;
        internal CheckBox m_ckbStoped;
        internal CheckBox m_cboHis;
        internal System.Windows.Forms.CheckBox chkDaxiaobian;
        private System.Windows.Forms.Button btnItem;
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

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDaxiaobian = new System.Windows.Forms.CheckBox();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.btnItem = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(1028, 629);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDaxiaobian);
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.m_rdoShortRe);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_rdoLongRe);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 117);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // chkDaxiaobian
            // 
            this.chkDaxiaobian.AutoSize = true;
            this.chkDaxiaobian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDaxiaobian.Location = new System.Drawing.Point(623, 50);
            this.chkDaxiaobian.Name = "chkDaxiaobian";
            this.chkDaxiaobian.Size = new System.Drawing.Size(93, 18);
            this.chkDaxiaobian.TabIndex = 73;
            this.chkDaxiaobian.Text = "大小便项目";
            this.chkDaxiaobian.UseVisualStyleBackColor = true;
            this.chkDaxiaobian.Visible = false;
            this.chkDaxiaobian.CheckedChanged += new System.EventHandler(this.chkDaxiaobian_CheckedChanged);
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cboHis.Location = new System.Drawing.Point(624, 82);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(79, 18);
            this.m_cboHis.TabIndex = 69;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbOut.Location = new System.Drawing.Point(517, 82);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(100, 18);
            this.m_ckbOut.TabIndex = 69;
            this.m_ckbOut.Text = "含出院/转科";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_cbbSerchType
            // 
            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbbSerchType.FormattingEnabled = true;
            this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(294, 19);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 71;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbStoped.Location = new System.Drawing.Point(431, 82);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(79, 18);
            this.m_ckbStoped.TabIndex = 67;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbRepare.Location = new System.Drawing.Point(331, 82);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(93, 18);
            this.m_ckbRepare.TabIndex = 68;
            this.m_ckbRepare.Text = "只显示补漏";
            this.m_ckbRepare.UseVisualStyleBackColor = true;
            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoShortRe.Location = new System.Drawing.Point(194, 50);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(108, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临 时＋补 次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(232, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 72;
            this.label1.Text = "查询方式";
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoLongRe.Location = new System.Drawing.Point(72, 50);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(108, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长 期＋补 次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(399, 45);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(217, 14);
            this.m_lbDesc.TabIndex = 70;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnItem);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_btnBed);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Location = new System.Drawing.Point(702, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 99);
            this.panel1.TabIndex = 67;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrintView.Location = new System.Drawing.Point(23, 46);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(93, 33);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.Location = new System.Drawing.Point(122, 7);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(91, 33);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPrint.Location = new System.Drawing.Point(122, 46);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(91, 33);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnBed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnBed.Location = new System.Drawing.Point(219, 7);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(91, 33);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Location = new System.Drawing.Point(219, 46);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(91, 33);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(9, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(315, 46);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoTakeMed.Location = new System.Drawing.Point(241, 18);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(66, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带  药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoShort.Location = new System.Drawing.Point(169, 18);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(66, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临  时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoLong.Location = new System.Drawing.Point(97, 18);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(66, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长  期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoALL.Location = new System.Drawing.Point(25, 18);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(66, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全  部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.Location = new System.Drawing.Point(417, 18);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(10, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(62, 19);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Location = new System.Drawing.Point(531, 11);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 58;
            this.m_dtpEndDate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(495, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "~~~";
            this.label2.Visible = false;
            // 
            // btnItem
            // 
            this.btnItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItem.Location = new System.Drawing.Point(23, 7);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(93, 33);
            this.btnItem.TabIndex = 66;
            this.btnItem.Text = "项目筛选";
            this.btnItem.UseVisualStyleBackColor = true;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // frmReport_d_bih_test
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmReport_d_bih_test";
            this.Text = "病区检验单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion 
 
        /// <summary>
        /// Gives the form its controller, then passes the form to Set_GUI_Apperance so the
        /// controller can reach the controls declared above.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_Report_d_bih_test();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Lets the controller initialise its data first. The bed button is relabelled only when
        /// the AILIAN derive version check passes.
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).m_intData();
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.AILIAN))
            {
                this.m_btnBed.Text = "床位/项目";
            }
        }

        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_test)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_test)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_test)objController).m_txtAreaSelectItem(lviSelected);
        }

        /// <summary>
        /// 开始查询
        /// </summary>
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers the whole controller query, and the default cursor comes back
            // once the call returns.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_test)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }


        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).ViewTheDataWindow();
        }

        /// <summary>
        /// The Escape branch of the form's KeyDown handler calls this, so Esc closes the form like
        /// the exit button.
        /// </summary>
        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_dtpEndDate.Focus();
            }
        }

        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is true, so these shortcuts arrive here before the focused child control
        /// handles the key.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.buttonXP3_Click(null, null);
                    break;
            }

            // Modifiers must equal Control exactly, so Ctrl+Shift+F or Ctrl+Alt+P does not match
            // and nothing runs.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        //搜索
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:
                        //打印
                        this.m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        //打印预览
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        //床位
                        this.m_btnBed_Click(null, null);
                        break;
                }
            }

        }

        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList arrBedId = new System.Collections.ArrayList();

            frmBedPatientListNursing frmPatientDept = new frmBedPatientListNursing();
            frmPatientDept.m_txtArea.Tag = this.m_txtArea.Tag;
            frmPatientDept.m_txtArea.Text = this.m_txtArea.Text;

            if (frmPatientDept.ShowDialog() == DialogResult.OK)
            {
                arrBedId = frmPatientDept.m_arrBedId;
                string strBedId = "";
                for (int i = 0; i < arrBedId.Count; i++)
                {
                    strBedId += "'" + arrBedId[i] + "',";
                }
                strBedId = strBedId.TrimEnd(",".ToCharArray());
                this.m_txtBedId.Text = strBedId;
                //刷新
                this.m_cmdQuery_Click(null, null);
            }

        }

        /// <summary>
        /// CheckedChanged fires on the button being cleared as well as on the one being set. This
        /// check makes switching order type run the query once, not twice.
        /// </summary>
        public void m_rdCheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
                //刷新
                this.m_cmdQuery_Click(null, null);
        }

        private void m_btnBed_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The combo offers three modes (by date, new orders, custom time). The controller's
        /// SelectType adapts the rest of the filter to the chosen index.
        /// </summary>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).SelectType();
        }


        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
        {

        }

        /// <summary>
        /// Clears the ward box, then sends Enter to the active control, so the box handles Enter as
        /// if the user had pressed it with an empty entry.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// Each checkbox change re-runs the query, so results always match the current filter.
        /// </summary>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// m_cboHis and m_ckbOut share this handler, so toggling either one re-queries.
        /// </summary>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// This checkbox is hidden, so only code that changes its Checked state reaches this
        /// handler.
        /// </summary>
        private void chkDaxiaobian_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Item filtering is left to the controller's m_GetItem. The form itself keeps no item
        /// state.
        /// </summary>
        private void btnItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_test)objController).m_GetItem();
        }
	}
}
