/*
 * Provides a window for keeping a list of DICOM printer entries in loginfile.xml, next to the
 * executing assembly, and for adding, updating, deleting and verifying those entries. On load the
 * form builds the file path, loads a DICOM dictionary into the print control and fills lstPrinter
 * from the DicomPrinter node. Each add, update or delete writes through clsControlXmlTooler and
 * then rebuilds the whole list from the file. Selecting a row reads that printer's node back into
 * the text boxes and combo boxes, and the add and update handlers read those same controls.
 * Verification pushes the host, port and AE title into axDcmPrintScu1 and calls VerifySCP. The
 * control's message event marks success, and a background thread marks failure after thirty
 * seconds if no success text has appeared.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Reflection;
using com.obsania.Utility;
using jalmeDor.Pacs.Control.Dicom.Gui.DicomPrint;


namespace jalmeDor.Pacs.Control.Dicom.Gui
{
	/// <summary>
	/// Dicom打印机设置窗口
	/// </summary>
	public class frmPrintSetting : System.Windows.Forms.Form
	{

		#region Fileds

		/// <summary>
		/// Empty until frmPrintSetting_Load sets it to loginfile.xml in the assembly's folder.
		/// Every handler that opens the XML builds its helper from this value, so none of them can
		/// work before the Load event has run.
		/// </summary>
		private string strXMLFilePath = string.Empty;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnVerify;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cboFilmFormat;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtHostName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtAETitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboJobMedium;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cboJobPrior;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudJobCopies;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cboFilmSmoothing;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cboFilmResolution;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cboFilmMagnification;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cboFilmOrientation;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cboFilmBorder;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cboFilmSize;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cboFilmTrim;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ListView lstPrinter;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cboFilmDestination;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private Label lblPrinterStatus;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private CheckBox chkDefaultPrinter;
		private ColumnHeader columnHeader17;
		/// <summary>
		/// Print client control. In this form it is used in Load, which loads the dictionary, and
		/// in btnVerify_Click, which supplies the connection and film values. It reports results
		/// back through its OnComMessage event.
		/// </summary>
		private AxDcmPrintScuLib.AxDcmPrintScu axDcmPrintScu1;
        /// <summary>
        /// Holds the Layout, Job and film settings groups. It starts hidden and is shown only while
        /// chkAdvanced is checked. Its combo boxes are read by add, update and verify whether or
        /// not the panel is visible.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Created with Visible set to false. Its CheckedChanged handler is the only code here that
        /// toggles panel1.
        /// </summary>
        private CheckBox chkAdvanced;
		#endregion 

		#region Constructor
        
		/// <summary>
		/// Only builds the controls. The XML path, the dictionary and the printer list are set up
		/// later, in frmPrintSetting_Load.
		/// </summary>
		public frmPrintSetting()
		{
			InitializeComponent();			
		}

		#endregion

		#region override
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the designer-tracked components. It is released only on an
				// explicit dispose, never on the finalizer path.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintSetting));
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnVerify = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboFilmBorder = new System.Windows.Forms.ComboBox();
			this.cboFilmDestination = new System.Windows.Forms.ComboBox();
			this.cboFilmMagnification = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cboFilmTrim = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.cboFilmSmoothing = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cboFilmResolution = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.cboFilmOrientation = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cboFilmSize = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.nudJobCopies = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.cboJobMedium = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cboJobPrior = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cboFilmFormat = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtHostName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAETitle = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
			this.chkDefaultPrinter = new System.Windows.Forms.CheckBox();
			this.lstPrinter = new System.Windows.Forms.ListView();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblPrinterStatus = new System.Windows.Forms.Label();
			this.axDcmPrintScu1 = new AxDcmPrintScuLib.AxDcmPrintScu();
            this.panel1 = new Panel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudJobCopies)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axDcmPrintScu1)).BeginInit();
            this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "名称";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(44, 17);
			this.txtName.MaxLength = 20;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(100, 21);
			this.txtName.TabIndex = 2;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(212, 229);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "新增";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(289, 229);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 4;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(366, 229);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "删除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(520, 229);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 6;
			this.btnExit.Text = "退出";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnVerify
			// 
			this.btnVerify.Location = new System.Drawing.Point(443, 229);
			this.btnVerify.Name = "btnVerify";
			this.btnVerify.Size = new System.Drawing.Size(75, 23);
			this.btnVerify.TabIndex = 7;
			this.btnVerify.Text = "验证";
			this.btnVerify.UseVisualStyleBackColor = true;
			this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboFilmBorder);
			this.groupBox1.Controls.Add(this.cboFilmDestination);
			this.groupBox1.Controls.Add(this.cboFilmMagnification);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.cboFilmTrim);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.cboFilmSmoothing);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.cboFilmResolution);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cboFilmOrientation);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cboFilmSize);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Location = new System.Drawing.Point(8, 62);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(581, 84);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "settings";
			// 
			// cboFilmBorder
			// 
			this.cboFilmBorder.FormattingEnabled = true;
			this.cboFilmBorder.Items.AddRange(new object[] {
            "BLACK",
            "WHITE"});
			this.cboFilmBorder.Location = new System.Drawing.Point(483, 51);
			this.cboFilmBorder.MaxLength = 20;
			this.cboFilmBorder.Name = "cboFilmBorder";
			this.cboFilmBorder.Size = new System.Drawing.Size(77, 20);
			this.cboFilmBorder.TabIndex = 20;
			this.cboFilmBorder.Text = "BLACK";
			// 
			// cboFilmDestination
			// 
			this.cboFilmDestination.FormattingEnabled = true;
			this.cboFilmDestination.Items.AddRange(new object[] {
            "BIN_1",
            "BIN_2",
            "BIN_3",
            "BIN_4",
            "BIN_5",
            "BIN_6",
            "BIN_7",
            "BIN_8",
            "BIN_9",
            "PROCESSOR"});
			this.cboFilmDestination.Location = new System.Drawing.Point(483, 20);
			this.cboFilmDestination.MaxLength = 20;
			this.cboFilmDestination.Name = "cboFilmDestination";
			this.cboFilmDestination.Size = new System.Drawing.Size(77, 20);
			this.cboFilmDestination.TabIndex = 33;
			this.cboFilmDestination.Text = "BIN_1";
			// 
			// cboFilmMagnification
			// 
			this.cboFilmMagnification.FormattingEnabled = true;
			this.cboFilmMagnification.Items.AddRange(new object[] {
            "BILINEAR",
            "CUBIC",
            "REPLICATE",
            "NONE"});
			this.cboFilmMagnification.Location = new System.Drawing.Point(44, 51);
			this.cboFilmMagnification.MaxLength = 20;
			this.cboFilmMagnification.Name = "cboFilmMagnification";
			this.cboFilmMagnification.Size = new System.Drawing.Size(100, 20);
			this.cboFilmMagnification.TabIndex = 24;
			this.cboFilmMagnification.Text = "BILINEAR";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(456, 23);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(29, 12);
			this.label17.TabIndex = 34;
			this.label17.Text = "目标";
			// 
			// cboFilmTrim
			// 
			this.cboFilmTrim.FormattingEnabled = true;
			this.cboFilmTrim.Items.AddRange(new object[] {
            "NO",
            "YES"});
			this.cboFilmTrim.Location = new System.Drawing.Point(343, 51);
			this.cboFilmTrim.MaxLength = 20;
			this.cboFilmTrim.Name = "cboFilmTrim";
			this.cboFilmTrim.Size = new System.Drawing.Size(100, 20);
			this.cboFilmTrim.TabIndex = 30;
			this.cboFilmTrim.Text = "NO";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(313, 54);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(29, 12);
			this.label15.TabIndex = 29;
			this.label15.Text = "圆角";
			// 
			// cboFilmSmoothing
			// 
			this.cboFilmSmoothing.FormattingEnabled = true;
			this.cboFilmSmoothing.Items.AddRange(new object[] {
            "MEDIUM",
            "SHARP",
            "SMOOTH"});
			this.cboFilmSmoothing.Location = new System.Drawing.Point(207, 51);
			this.cboFilmSmoothing.MaxLength = 20;
			this.cboFilmSmoothing.Name = "cboFilmSmoothing";
			this.cboFilmSmoothing.Size = new System.Drawing.Size(100, 20);
			this.cboFilmSmoothing.TabIndex = 28;
			this.cboFilmSmoothing.Text = "MEDIUM";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(168, 54);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 12);
			this.label14.TabIndex = 27;
			this.label14.Text = "光滑";
			// 
			// cboFilmResolution
			// 
			this.cboFilmResolution.FormattingEnabled = true;
			this.cboFilmResolution.Items.AddRange(new object[] {
            "600 DPI",
            "300 DPI",
            "200 DPI",
            "150 DPI",
            "100 DPI",
            "75 DPI"});
			this.cboFilmResolution.Location = new System.Drawing.Point(343, 20);
			this.cboFilmResolution.MaxLength = 20;
			this.cboFilmResolution.Name = "cboFilmResolution";
			this.cboFilmResolution.Size = new System.Drawing.Size(100, 20);
			this.cboFilmResolution.TabIndex = 26;
			this.cboFilmResolution.Text = "200 DPI";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 54);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 12);
			this.label13.TabIndex = 25;
			this.label13.Text = "缩放";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 23);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 12);
			this.label12.TabIndex = 23;
			this.label12.Text = "方向";
			// 
			// cboFilmOrientation
			// 
			this.cboFilmOrientation.FormattingEnabled = true;
			this.cboFilmOrientation.Items.AddRange(new object[] {
            "PORTRAIT",
            "LANDSCAPE"});
			this.cboFilmOrientation.Location = new System.Drawing.Point(44, 20);
			this.cboFilmOrientation.MaxLength = 20;
			this.cboFilmOrientation.Name = "cboFilmOrientation";
			this.cboFilmOrientation.Size = new System.Drawing.Size(100, 20);
			this.cboFilmOrientation.TabIndex = 22;
			this.cboFilmOrientation.Text = "PORTRAIT";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(456, 54);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 12);
			this.label11.TabIndex = 21;
			this.label11.Text = "边框";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(313, 23);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 12);
			this.label10.TabIndex = 19;
			this.label10.Text = "像素";
			// 
			// cboFilmSize
			// 
			this.cboFilmSize.FormattingEnabled = true;
			this.cboFilmSize.Items.AddRange(new object[] {
            "14INX17IN",
            "14INX14IN",
            "11INX17IN",
            "11INX14IN",
            "10INX14IN",
            "10INX12IN",
            "8_5INX11IN",
            "8INX10IN",
            "24CMX24CM",
            "24CMX30CM",
            "A4",
            "A3"});
			this.cboFilmSize.Location = new System.Drawing.Point(207, 20);
			this.cboFilmSize.MaxLength = 20;
			this.cboFilmSize.Name = "cboFilmSize";
			this.cboFilmSize.Size = new System.Drawing.Size(100, 20);
			this.cboFilmSize.TabIndex = 18;
			this.cboFilmSize.Text = "14INX17IN";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(169, 23);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(29, 12);
			this.label9.TabIndex = 17;
			this.label9.Text = "尺寸";
			// 
			// nudJobCopies
			// 
			this.nudJobCopies.Location = new System.Drawing.Point(322, 20);
			this.nudJobCopies.Name = "nudJobCopies";
			this.nudJobCopies.Size = new System.Drawing.Size(77, 21);
			this.nudJobCopies.TabIndex = 16;
			this.nudJobCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(295, 23);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 12);
			this.label8.TabIndex = 15;
			this.label8.Text = "份数";
			// 
			// cboJobMedium
			// 
			this.cboJobMedium.FormattingEnabled = true;
			this.cboJobMedium.Items.AddRange(new object[] {
            "BLUE FILM",
            "CLEAR FILM"});
			this.cboJobMedium.Location = new System.Drawing.Point(182, 20);
			this.cboJobMedium.MaxLength = 20;
			this.cboJobMedium.Name = "cboJobMedium";
			this.cboJobMedium.Size = new System.Drawing.Size(100, 20);
			this.cboJobMedium.TabIndex = 14;
			this.cboJobMedium.Text = "BLUE FILM";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(152, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 12);
			this.label7.TabIndex = 13;
			this.label7.Text = "介质";
			// 
			// cboJobPrior
			// 
			this.cboJobPrior.FormattingEnabled = true;
			this.cboJobPrior.Items.AddRange(new object[] {
            "HIGH",
            "MED",
            "LOW"});
			this.cboJobPrior.Location = new System.Drawing.Point(46, 20);
			this.cboJobPrior.MaxLength = 20;
			this.cboJobPrior.Name = "cboJobPrior";
			this.cboJobPrior.Size = new System.Drawing.Size(100, 20);
			this.cboJobPrior.TabIndex = 12;
			this.cboJobPrior.Text = "HIGH";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "优先级：";
			// 
			// cboFilmFormat
			// 
			this.cboFilmFormat.FormattingEnabled = true;
			this.cboFilmFormat.Items.AddRange(new object[] {
            "STANDARD\\1,1",
            "STANDARD\\1,2",
            "STANDARD\\2,2",
            "STANDARD\\2,3",
            "STANDARD\\2,4",
            "STANDARD\\3,3",
            "STANDARD\\3,4",
            "STANDARD\\3,5",
            "STANDARD\\4,4",
            "STANDARD\\4,5",
            "STANDARD\\4,6",
            "STANDARD\\5,6",
            "STANDARD\\5,7"});
			this.cboFilmFormat.Location = new System.Drawing.Point(44, 20);
			this.cboFilmFormat.MaxLength = 20;
			this.cboFilmFormat.Name = "cboFilmFormat";
			this.cboFilmFormat.Size = new System.Drawing.Size(100, 20);
			this.cboFilmFormat.TabIndex = 10;
			this.cboFilmFormat.Text = "STANDARD\\1,1";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 12);
			this.label5.TabIndex = 9;
			this.label5.Text = "格式";
			// 
			// txtPort
			// 
			this.txtPort.Location = new System.Drawing.Point(483, 17);
			this.txtPort.MaxLength = 20;
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(77, 21);
			this.txtPort.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(456, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "端口";
			// 
			// txtHostName
			// 
			this.txtHostName.Location = new System.Drawing.Point(343, 17);
			this.txtHostName.MaxLength = 20;
			this.txtHostName.Name = "txtHostName";
			this.txtHostName.Size = new System.Drawing.Size(100, 21);
			this.txtHostName.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(313, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "主机";
			// 
			// txtAETitle
			// 
			this.txtAETitle.Location = new System.Drawing.Point(207, 17);
			this.txtAETitle.MaxLength = 20;
			this.txtAETitle.Name = "txtAETitle";
			this.txtAETitle.Size = new System.Drawing.Size(100, 21);
			this.txtAETitle.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(169, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "AET";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkAdvanced);
			this.groupBox2.Controls.Add(this.chkDefaultPrinter);
			this.groupBox2.Controls.Add(this.txtPort);
			this.groupBox2.Controls.Add(this.txtHostName);
			this.groupBox2.Controls.Add(this.txtAETitle);
			this.groupBox2.Controls.Add(this.txtName);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(12, 146);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(581, 69);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "打印设备";
			// 
            // chkAdvanced
            // 
            this.chkAdvanced.AutoSize = true;
            this.chkAdvanced.Location = new System.Drawing.Point(171, 45);
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.Size = new System.Drawing.Size(72, 16);
            this.chkAdvanced.TabIndex = 10;
            this.chkAdvanced.Text = "高级选项";
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.Visible = false;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
			// chkDefaultPrinter
			// 
			this.chkDefaultPrinter.AutoSize = true;
			this.chkDefaultPrinter.Location = new System.Drawing.Point(43, 45);
			this.chkDefaultPrinter.Name = "chkDefaultPrinter";
			this.chkDefaultPrinter.Size = new System.Drawing.Size(120, 16);
			this.chkDefaultPrinter.TabIndex = 9;
			this.chkDefaultPrinter.Text = "设置为默认打印机";
			this.chkDefaultPrinter.UseVisualStyleBackColor = true;
			// 
			// lstPrinter
			// 
			this.lstPrinter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader17});
			this.lstPrinter.FullRowSelect = true;
			this.lstPrinter.Location = new System.Drawing.Point(12, 12);
			this.lstPrinter.Name = "lstPrinter";
			this.lstPrinter.Size = new System.Drawing.Size(581, 128);
			this.lstPrinter.TabIndex = 0;
			this.lstPrinter.UseCompatibleStateImageBehavior = false;
			this.lstPrinter.View = System.Windows.Forms.View.Details;
			this.lstPrinter.SelectedIndexChanged += new System.EventHandler(this.lstPrinter_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "名称";
			this.columnHeader1.Width = 146;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "AETitle";
			this.columnHeader2.Width = 129;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "主机";
			this.columnHeader3.Width = 169;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "端口";
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "默认";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cboFilmFormat);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Location = new System.Drawing.Point(8, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(155, 53);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Layout";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cboJobMedium);
			this.groupBox4.Controls.Add(this.cboJobPrior);
			this.groupBox4.Controls.Add(this.nudJobCopies);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Location = new System.Drawing.Point(169, 3);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(420, 53);
			this.groupBox4.TabIndex = 11;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Job";
			// 
			// lblPrinterStatus
			// 
			this.lblPrinterStatus.AutoSize = true;
			this.lblPrinterStatus.ForeColor = System.Drawing.Color.Blue;
			this.lblPrinterStatus.Location = new System.Drawing.Point(14, 234);
			this.lblPrinterStatus.Name = "lblPrinterStatus";
			this.lblPrinterStatus.Size = new System.Drawing.Size(89, 12);
			this.lblPrinterStatus.TabIndex = 12;
			this.lblPrinterStatus.Text = "打印机验证状态";
			// 
			// axDcmPrintScu1
			// 
			this.axDcmPrintScu1.Enabled = true;
			this.axDcmPrintScu1.Location = new System.Drawing.Point(14, 258);
			this.axDcmPrintScu1.Name = "axDcmPrintScu1";
			this.axDcmPrintScu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDcmPrintScu1.OcxState")));
			this.axDcmPrintScu1.Size = new System.Drawing.Size(22, 18);
			this.axDcmPrintScu1.TabIndex = 13;
			this.axDcmPrintScu1.OnComMessage += new AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEventHandler(this.axDcmPrintScu1_OnComMessage);
			// 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Location = new System.Drawing.Point(12, 299);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 156);
            this.panel1.TabIndex = 14;
            this.panel1.Visible = false;
            // 
			// frmPrintSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(629, 465);
            this.Controls.Add(this.panel1);
			this.Controls.Add(this.axDcmPrintScu1);
			this.Controls.Add(this.lblPrinterStatus);
			this.Controls.Add(this.lstPrinter);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnVerify);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmPrintSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DICOM打印机设置";
			this.Load += new System.EventHandler(this.frmPrintSetting_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudJobCopies)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.axDcmPrintScu1)).EndInit();
            this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region Events

        /// <summary>
        /// 保存打印机设置到XML文件
        /// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            // Checks run in screen order and stop at the first missing field, focusing it for
            // correction. Text made only of spaces counts as empty because it is trimmed before
            // the length test.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入Dicom打印机名称", "jalmeDor");
                txtName.Focus();
                return;
            }
            try
            {
                // The printer name becomes an XML element name under DicomPrinter, so it must be a
                // valid NCName. A name such as 1Film, which starts with a digit, or one with a
                // space inside is rejected here. The untrimmed text is tested, so a leading or
                // trailing space also fails.
                XmlConvert.VerifyNCName(txtName.Text);
            }
            catch (XmlException)
            {
                MessageBox.Show("请输入正确的打印机名称", "jalmeDor");
                txtName.Focus();
                return;
            }
            if (txtAETitle.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入AETitle名称", "jalmeDor");
                txtAETitle.Focus();
                return;
            }
            if (txtHostName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入主机名称", "jalmeDor");
                txtHostName.Focus();
                return;
            }
            if (txtPort.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入主机端口", "jalmeDor");
                txtPort.Focus();
                return;
            }

            clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
            objPrint.strPrintName = txtName.Text;
            objPrint.strAE_Title = txtAETitle.Text;
            objPrint.strHostName = txtHostName.Text;
            try
            {
                // int.Parse rejects text such as 10a4, and the catch turns any parse or overflow
                // failure into a message and focuses the port box. No range test is made at this
                // point.
                objPrint.intPort = int.Parse(txtPort.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("请输入正确的端口号", "jalmeDor");
                txtPort.Focus();
                return;
            }

            // The film and job values are taken from the advanced-panel combo boxes even while
            // that panel is hidden. These boxes keep their default drop-down style, so their Text
            // may also be typed free text.
            objPrint.blnDefaultPrinter = chkDefaultPrinter.Checked;
            objPrint.strFilmFormat = cboFilmFormat.Text;
            objPrint.strJobPrior = cboJobPrior.Text;
            objPrint.strJobMedium = cboJobMedium.Text;
            // The decimal value is stored as text, so 1 becomes "1". The list and selection
            // handlers later turn this string back into a number with int.Parse.
            objPrint.strJobCopies = nudJobCopies.Value.ToString();
            objPrint.strFilmOrientation = this.cboFilmOrientation.Text;
            objPrint.strFilmSize = this.cboFilmSize.Text;
            objPrint.strFilmResolution = this.cboFilmResolution.Text;
            objPrint.strFilmDestination = this.cboFilmDestination.Text;
            objPrint.strFilmMagnification = this.cboFilmMagnification.Text;
            objPrint.strFilmSmoothing = this.cboFilmSmoothing.Text;
            objPrint.strFilmTrim = this.cboFilmTrim.Text;
            objPrint.strFilmBorder = this.cboFilmBorder.Text;

            // A new helper instance is created on each click from strXMLFilePath; no helper is
            // kept between events.
            clsControlXmlTooler objXmlTooler = new clsControlXmlTooler(strXMLFilePath);
            // Ensures the DicomPrinter container exists under the document root before a printer
            // element is added beneath it.
            bool blnHas = objXmlTooler.m_boolHasNode("DicomPrinter");
            if (!blnHas)
            {
                objXmlTooler.m_mthAddChildNode(objXmlTooler.m_nodeGetXmlRootNode().Name.ToString(), "DicomPrinter");
            }
            string strPrinterName = objPrint.strPrintName;
            // Forms rootName/DicomPrinter/name. For example, a root named Config and a printer
            // named Film1 give Config/DicomPrinter/Film1. When m_boolHasNode reports this path,
            // the name is already taken and the else branch refuses the add.
            string strXpath = objXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + objPrint.strPrintName;
            bool bln = objXmlTooler.m_boolHasNode(strXpath);
            if (!bln)
            {
                // Parents here are named by element name alone, not by full path. The printer
                // element is created first so the field elements below have a parent to go under.
                objXmlTooler.m_mthAddChildNode("DicomPrinter", strPrinterName);

                // Booleans are stored as the strings 1 and 0. Both loaders treat only the exact
                // text 1 as true; anything else reads as false.
                string strDefaultPrinter = "0";
                if (objPrint.blnDefaultPrinter)
                    strDefaultPrinter = "1";

                // One child element per setting. The loaders match children by name, so this order
                // only shapes the file layout. Empty, FilmLabel, MaxDensity, MinDensity and
                // SCUAE_Title have no inputs on this form, so the values clsDicomPrintSetting
                // starts with are written for them.
                objXmlTooler.m_mthAddChildNode(strPrinterName, "AE_Title", objPrint.strAE_Title);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "DefaultPrinter", strDefaultPrinter);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "Empty", objPrint.intEmpty.ToString());
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmBorder", objPrint.strFilmBorder);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmDestination", objPrint.strFilmDestination);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmFormat", objPrint.strFilmFormat);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmLabel", objPrint.strFilmLabel);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmMagnification", objPrint.strFilmMagnification);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmOrientation", objPrint.strFilmOrientation);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmResolution", objPrint.strFilmResolution);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmSize", objPrint.strFilmSize);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmSmoothing", objPrint.strFilmSmoothing);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "FilmTrim", objPrint.strFilmTrim);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "HostName", objPrint.strHostName);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "JobCopies", objPrint.strJobCopies);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "JobMedium", objPrint.strJobMedium);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "JobPrior", objPrint.strJobPrior);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "MaxDensity", objPrint.intMaxDensity.ToString());
                objXmlTooler.m_mthAddChildNode(strPrinterName, "MinDensity", objPrint.intMinDensity.ToString());
                objXmlTooler.m_mthAddChildNode(strPrinterName, "Port", objPrint.intPort.ToString());
                objXmlTooler.m_mthAddChildNode(strPrinterName, "PrintName", objPrint.strPrintName);
                objXmlTooler.m_mthAddChildNode(strPrinterName, "SCUAE_Title", objPrint.strSCUAE_Title);

                // Rebuilding lstPrinter from the file makes the new printer appear. The inputs are
                // then cleared, and the combo boxes end up blank rather than at their designer
                // defaults, so the next add starts with empty film and job values unless they are
                // picked again.
                m_mthLoadXmlFile(strXMLFilePath);
                this.txtName.Text = "";
                this.txtAETitle.Text = "";
                this.txtHostName.Text = "";
                this.txtPort.Text = "";
                chkDefaultPrinter.Checked = false;
                cboFilmFormat.Text="";
                cboJobPrior.Text="";
                cboJobMedium.Text="";
                nudJobCopies.Value=1;
                this.cboFilmOrientation.Text = "";
                this.cboFilmSize.Text = "";
                this.cboFilmResolution.Text = "";
                this.cboFilmDestination.Text = "";
                this.cboFilmMagnification.Text = "";
                this.cboFilmSmoothing.Text = "";
                this.cboFilmTrim.Text = "";
                this.cboFilmBorder.Text="";
            }
            else
            {
                // Reached when the name already exists. The text is selected so typing replaces it
                // directly.
                System.Windows.Forms.MessageBox.Show(objPrint.strPrintName + "打印配置已存在，请重新命名！", "打印机", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.txtName.Focus();
                this.txtName.SelectAll();
            }
		}

        /// <summary>
        /// 退出按钮事件
        /// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// 更新配置
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Same empty-field checks as add, but with no NCName test. Here the name is used only
            // to find an existing printer node.
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入Dicom打印机名称", "jalmeDor");
                this.txtName.Focus();
                return;
            }
            if (this.txtAETitle.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入AETitle名称", "jalmeDor");
                this.txtAETitle.Focus();
                return;
            }
            if (this.txtHostName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入主机名称", "jalmeDor");
                this.txtHostName.Focus();
                return;
            }
            if (this.txtPort.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入主机端口", "jalmeDor");
                this.txtPort.Focus();
                return;
            }

            clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
            objPrint.strPrintName = this.txtName.Text;
            objPrint.strAE_Title = this.txtAETitle.Text;
            objPrint.strHostName = this.txtHostName.Text;
            try
            {
                objPrint.intPort = int.Parse(txtPort.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("请输入正确的端口号", "jalmeDor");
                txtPort.Focus();
                return;
            }
            objPrint.blnDefaultPrinter = this.chkDefaultPrinter.Checked;
            objPrint.strFilmFormat = cboFilmFormat.Text;
            objPrint.strJobPrior = cboJobPrior.Text;
            objPrint.strJobMedium = cboJobMedium.Text;
            objPrint.strJobCopies = nudJobCopies.Value.ToString();
            objPrint.strFilmOrientation = this.cboFilmOrientation.Text;
            objPrint.strFilmSize = this.cboFilmSize.Text;
            objPrint.strFilmResolution = this.cboFilmResolution.Text;
            objPrint.strFilmDestination = this.cboFilmDestination.Text;
            objPrint.strFilmMagnification = this.cboFilmMagnification.Text;
            objPrint.strFilmSmoothing = this.cboFilmSmoothing.Text;
            objPrint.strFilmTrim = this.cboFilmTrim.Text;
            objPrint.strFilmBorder = this.cboFilmBorder.Text;

            clsControlXmlTooler objXmlTooler = new com.obsania.Utility.clsControlXmlTooler(strXMLFilePath);
            // The path keeps a trailing slash so each field path can be formed by appending the
            // element name. For example, Config/DicomPrinter/Film1/ plus AE_Title gives
            // Config/DicomPrinter/Film1/AE_Title.
            string strXpath = objXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + objPrint.strPrintName + "/";

            // Drops the trailing slash again to test for the printer node itself. Update never
            // creates a printer; a name not found in the file is refused with a message.
            string strNewName = strXpath.Remove(strXpath.Length - 1, 1);
            bool blnHas = objXmlTooler.m_boolHasNode(strNewName);
            if (!blnHas)
            {
                System.Windows.Forms.MessageBox.Show("不存在" + this.txtName.Text.Trim() + "打印机，请确认！", "对不起", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.txtName.Focus();
                this.txtName.SelectAll();
                return;
            }

            string strDefaultPrinter = "0";
            if (objPrint.blnDefaultPrinter)
                strDefaultPrinter = "1";

            // Each field is written by its full path. The printer is found by the name in txtName,
            // so changing the name box points the update at a different printer or at none.
            // PrintName is rewritten with the same name it was found by.
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "AE_Title", objPrint.strAE_Title);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "DefaultPrinter", strDefaultPrinter);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "Empty", objPrint.intEmpty.ToString());
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmBorder", objPrint.strFilmBorder);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmDestination", objPrint.strFilmDestination);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmFormat", objPrint.strFilmFormat);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmLabel", objPrint.strFilmLabel);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmMagnification", objPrint.strFilmMagnification);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmOrientation", objPrint.strFilmOrientation);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmResolution", objPrint.strFilmResolution);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmSize", objPrint.strFilmSize);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmSmoothing", objPrint.strFilmSmoothing);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "FilmTrim", objPrint.strFilmTrim);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "HostName", objPrint.strHostName);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "JobCopies", objPrint.strJobCopies);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "JobMedium", objPrint.strJobMedium);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "JobPrior", objPrint.strJobPrior);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "MaxDensity", objPrint.intMaxDensity.ToString());
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "MinDensity", objPrint.intMinDensity.ToString());
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "Port", objPrint.intPort.ToString());
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "PrintName", objPrint.strPrintName);
            objXmlTooler.m_mthUpdataXmlNode(strXpath + "SCUAE_Title", objPrint.strSCUAE_Title);
            // Reloads the list so the grid columns and the cached Tag objects reflect what was
            // just written.
            m_mthLoadXmlFile(strXMLFilePath);
        }

        /// <summary>
        /// 删除选择的打印机配置-从Xml中移除
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // The target is the row that has focus, not the selected rows. With no focused row the
            // click does nothing.
            if (this.lstPrinter == null || this.lstPrinter.FocusedItem == null) return;
            ListViewItem pItemSelected = this.lstPrinter.FocusedItem;
            DialogResult res = DialogResult.None;
            res = MessageBox.Show("您确定要删除" + pItemSelected.Text.Trim() + "打印机配置吗？", "打印机", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (res == DialogResult.Yes)
            {
                clsControlXmlTooler objXmlTooler = new clsControlXmlTooler(this.strXMLFilePath);
                // The first-column text, trimmed, is used as the element name, so it must equal
                // the node's name in the file for the delete to reach the right element.
                string strXpath = objXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + pItemSelected.Text.Trim();
                try
                {
                    // Removes the printer element together with its field children, then rebuilds
                    // the list. If the delete throws, the exception message is shown and no reload
                    // takes place.
                    objXmlTooler.m_mthDelXmlNodeAndChild(strXpath);
                    m_mthLoadXmlFile(strXMLFilePath);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// 验证打印机按钮
        /// </summary>
        private void btnVerify_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ListView allows several rows to be selected by default, so both zero rows and
                // more than one row stop here with a prompt.
                if (lstPrinter.SelectedItems.Count != 1)
                {
                    MessageBox.Show("请选择需要验证的打印机！", "验证打印机", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Set before the call. Both success and failure are later judged by whether this
                // label contains 通过.
                this.lblPrinterStatus.Text = "正在验证...";
                
                // The Tag object is the same instance stored on the row. The combo-box values
                // written into it below change that row's cached settings until the next reload,
                // but not the file. If no row has focus, the null object throws and the empty
                // catch ends verification.
                clsDicomPrintSetting objPrintSetting = lstPrinter.FocusedItem.Tag as clsDicomPrintSetting;
                objPrintSetting.strFilmFormat = cboFilmFormat.Text;
                objPrintSetting.strJobPrior = cboJobPrior.Text;
                objPrintSetting.strJobMedium = cboJobMedium.Text;
                objPrintSetting.strJobCopies = nudJobCopies.Value.ToString();
                objPrintSetting.strFilmOrientation = this.cboFilmOrientation.Text;
                objPrintSetting.strFilmSize = this.cboFilmSize.Text;
                objPrintSetting.strFilmResolution = this.cboFilmResolution.Text;
                objPrintSetting.strFilmDestination = this.cboFilmDestination.Text;
                objPrintSetting.strFilmMagnification = this.cboFilmMagnification.Text;
                objPrintSetting.strFilmSmoothing = this.cboFilmSmoothing.Text;
                objPrintSetting.strFilmTrim = this.cboFilmTrim.Text;
                objPrintSetting.strFilmBorder = this.cboFilmBorder.Text;
                //将界面配置传入到控制件
                //不能用printsetting里的主机地址，因为彩超打印，打印机地址和报告机地址可能不一样
                this.axDcmPrintScu1.SetSCPIP(this.txtHostName.Text.Trim());
                // Convert.ToUInt16 throws on text outside 0 to 65535 or on non-numeric text, for
                // example 70000. The empty catch then ends the method before the timeout thread
                // starts, and the label stays at the in-progress text.
                this.axDcmPrintScu1.SetSCPPort(System.Convert.ToUInt16(this.txtPort.Text.Trim()));
                this.axDcmPrintScu1.SetAscAETitle("caller", this.txtAETitle.Text.Trim());
                this.axDcmPrintScu1.SetFilmSessionLabel(objPrintSetting.strFilmLabel);
                // The copies value comes straight from the up-down control. Format, orientation,
                // magnification and size come from the Tag object just refreshed from the combo
                // boxes, so all of them reflect what is on screen.
                this.axDcmPrintScu1.SetFilmSessionNumberOfCopies(this.nudJobCopies.Value.ToString());
                this.axDcmPrintScu1.SetFilmImageDisplayFormat(objPrintSetting.strFilmFormat);
                this.axDcmPrintScu1.SetFilmOrientation(objPrintSetting.strFilmOrientation);
                this.axDcmPrintScu1.SetFilmMagnification(objPrintSetting.strFilmMagnification);
                this.axDcmPrintScu1.SetFilmSizeID(objPrintSetting.strFilmSize);
                // The outcome is not read from this call. Success arrives through
                // axDcmPrintScu1_OnComMessage, which sets the label.
                this.axDcmPrintScu1.VerifySCP();

                // The thirty-second wait runs on its own thread so the UI thread stays free to
                // handle the control's message event in the meantime.
                System.Threading.Thread objThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.m_mthVerifyFailed));
                objThread.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 等待验证结果，超时未通过则显示验证失败
        /// </summary>
        private  void m_mthVerifyFailed()
        {
            // Fixed thirty-second timeout. It applies to the label check below, not to the
            // verification itself.
            System.Threading.Thread.Sleep(30000);
            // The form may have been closed during the wait. This early exit, together with the
            // two caught exceptions, covers closing before or during Invoke.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            try
            {
                // The label belongs to the UI thread, so the check and the write are both
                // marshalled there with Invoke.
                this.Invoke(new MethodInvoker(delegate
                {
                    // The label is overwritten only when it lacks 通过, meaning OnComMessage has not
                    // set the success text since verification began.
                    if (!this.lblPrinterStatus.Text.Contains("通过"))
                    {
                        this.lblPrinterStatus.Text = "验证失败";
                    }
                }));
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }
        
        /// <summary>
        /// 新建窗口打开时执行事件
        /// </summary>
		private void frmPrintSetting_Load(object sender, System.EventArgs e)
		{
			//获得XML文件路径
			string strPath = Assembly.GetExecutingAssembly().Location;
			// The path is built from the assembly's folder rather than the current directory. An
			// assembly in D:\bin gives D:\bin\loginfile.xml and D:\bin\3rd\dicom.dic.
			string strDirectory = Path.GetDirectoryName(strPath);
			strXMLFilePath = strDirectory + "\\loginfile.xml";
            string strDicomDicPath = strDirectory + "\\3rd\\dicom.dic";
            // The dictionary is loaded before any verification can run, and it is loaded even when
            // the XML file then turns out to be missing.
            this.axDcmPrintScu1.LoadDcmDataDict(strDicomDicPath);

			// A missing settings file is reported and the window closes, because every other
			// handler depends on this file.
			if(System.IO.File.Exists(strXMLFilePath))
			{
				//读Xml配置文件，加载到界面列表中
				m_mthLoadXmlFile(strXMLFilePath);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("请确认是否存在" + strXMLFilePath + "文件！","加载文件",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
				// Closing inside Load ends the form before it is shown.
				this.Close();
			}
		}

        /// <summary>
        /// 列表选中项点击事件，将选中项的数据显示在相应的位置中，以备修改
        /// </summary>
        private void lstPrinter_Click(object sender, System.EventArgs e)
        {
            // Fills the editors from the Tag object cached by the last load or verify, not from
            // the file. SelectedItems[0] throws when nothing is selected.
            ListViewItem objItem = new ListViewItem();
            objItem = lstPrinter.SelectedItems[0];
            clsDicomPrintSetting printSetting = new clsDicomPrintSetting();
            printSetting = (clsDicomPrintSetting)(objItem.Tag);
            txtName.Text = printSetting.strPrintName;
            txtAETitle.Text = printSetting.strAE_Title;
            txtHostName.Text = printSetting.strHostName;
            txtPort.Text = printSetting.intPort.ToString();
            chkDefaultPrinter.Checked = printSetting.blnDefaultPrinter;
            cboFilmFormat.Text = printSetting.strFilmFormat;
            cboJobPrior.Text = printSetting.strJobPrior;
            cboJobMedium.Text = printSetting.strJobMedium;
            // The copies string is parsed back to a number. NumericUpDown throws for values
            // outside its Minimum and Maximum, which the designer leaves at the defaults of 0 to
            // 100.
            nudJobCopies.Value = int.Parse(printSetting.strJobCopies);
            this.cboFilmOrientation.Text = printSetting.strFilmOrientation;
            this.cboFilmSize.Text = printSetting.strFilmSize;
            this.cboFilmResolution.Text = printSetting.strFilmResolution;
            this.cboFilmDestination.Text = printSetting.strFilmDestination;
            this.cboFilmMagnification.Text = printSetting.strFilmMagnification;
            this.cboFilmSmoothing.Text = printSetting.strFilmSmoothing;
            this.cboFilmTrim.Text = printSetting.strFilmTrim;
            this.cboFilmBorder.Text = printSetting.strFilmBorder;
        }

        /// <summary>
        /// 列表选择项发生更改时，将更改的信息反映到文本框中
        /// </summary>
		private void lstPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Unlike the click path, this handler reads the printer node from the file each time.
			// Any exception, including a null FocusedItem or a non-numeric field, is shown as a
			// message and leaves the editors as they were.
			try
			{
				System.Windows.Forms.ListViewItem objItem = new System.Windows.Forms.ListViewItem();
				// FocusedItem is used rather than the selected rows, matching btnDelete_Click.
				objItem = this.lstPrinter.FocusedItem;

                com.obsania.Utility.clsControlXmlTooler objXmlTooler = new com.obsania.Utility.clsControlXmlTooler(this.strXMLFilePath);

                clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
                objPrint.strPrintName = objItem.Text;
                // The row text, which the loader took from the PrintName element, is used as the
                // element name in the lookup path.
                string strXpath = objXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + objPrint.strPrintName;

                XmlNode objRootNode = objXmlTooler.m_nodeGetXmlNode(strXpath);
                // If PrintName and the node's element name differ in the file, this lookup misses,
                // and the message asks for the node to be renamed to the printer name.
                if (objRootNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("查找不到" + strXpath + "节点，请将节点名修改为打印机名！", "查找节点", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                XmlNodeList objNodeList = objRootNode.ChildNodes;
                foreach (XmlNode objNode in objNodeList)
                {
                    // Children are matched by element name, so their order in the file does not
                    // matter. Unknown names are ignored, and missing ones keep
                    // clsDicomPrintSetting's starting values.
                    switch (objNode.Name)
                    {
                        case "AE_Title":
                            objPrint.strAE_Title = objNode.InnerText;
                            break;
                        case "DefaultPrinter":
                            if (objNode.InnerText == "1")
                            {
                                objPrint.blnDefaultPrinter = true;
                            }
                            else
                            {
                                objPrint.blnDefaultPrinter = false;
                            }
                            break;
                        case "Empty":
                            // int.Parse throws on empty or non-numeric text. The outer catch then
                            // reports it before any editor has been filled.
                            objPrint.intEmpty = int.Parse(objNode.InnerText);
                            break;
						case "FilmBorder":
							objPrint.strFilmBorder = objNode.InnerText;
							break;
						case "FilmDestination":
							objPrint.strFilmDestination = objNode.InnerText;
							break;
                        case "FilmFormat":
                            objPrint.strFilmFormat = objNode.InnerText;
                            break;
                        case "FilmLabel":
                            objPrint.strFilmLabel = objNode.InnerText;
                            break;
                        case "FilmMagnification":
                            objPrint.strFilmMagnification = objNode.InnerText;
                            break;
                        case "FilmOrientation":
                            objPrint.strFilmOrientation = objNode.InnerText;
                            break;
                        case "FilmResolution":
                            objPrint.strFilmResolution = objNode.InnerText;
                            break;
                        case "FilmSize":
                            objPrint.strFilmSize = objNode.InnerText;
                            break;
                        case "FilmSmoothing":
                            objPrint.strFilmSmoothing = objNode.InnerText;
                            break;
                        case "FilmTrim":
                            objPrint.strFilmTrim = objNode.InnerText;
                            break;
                        case "HostName":
                            objPrint.strHostName = objNode.InnerText;
                            break;
                        case "JobCopies":
                            objPrint.strJobCopies = objNode.InnerText;
                            break;
                        case "JobMedium":
                            objPrint.strJobMedium = objNode.InnerText;
                            break;
                        case "JobPrior":
                            objPrint.strJobPrior = objNode.InnerText;
                            break;
                        case "MaxDensity":
                            objPrint.intMaxDensity = int.Parse(objNode.InnerText);
                            break;
                        case "MinDensity":
                            objPrint.intMinDensity = int.Parse(objNode.InnerText);
                            break;
                        case "Port":
                            objPrint.intPort = int.Parse(objNode.InnerText);
                            break;
                        case "PrintName":
                            // Overrides the name taken from the row text, and this value is what
                            // fills txtName.
                            objPrint.strPrintName = objNode.InnerText;
                            break;
                        case "SCUAE_Title":
                            objPrint.strSCUAE_Title = objNode.InnerText;
                            break;
                        default:
                            break;
                    }
                }

                txtName.Text = objPrint.strPrintName;
                txtAETitle.Text = objPrint.strAE_Title;
                txtHostName.Text = objPrint.strHostName;
                txtPort.Text = objPrint.intPort.ToString();
                chkDefaultPrinter.Checked = objPrint.blnDefaultPrinter;
                cboFilmFormat.Text = objPrint.strFilmFormat;
                cboJobPrior.Text = objPrint.strJobPrior;
                cboJobMedium.Text = objPrint.strJobMedium;
                // An empty or missing JobCopies leaves strJobCopies at its starting value. If that
                // value does not parse, the catch shows the error after the fields above are
                // already filled.
                nudJobCopies.Value = int.Parse(objPrint.strJobCopies);

                this.cboFilmOrientation.Text = objPrint.strFilmOrientation;
                this.cboFilmSize.Text = objPrint.strFilmSize;
                this.cboFilmResolution.Text = objPrint.strFilmResolution;
                this.cboFilmDestination.Text = objPrint.strFilmDestination;
                this.cboFilmMagnification.Text = objPrint.strFilmMagnification;
                this.cboFilmSmoothing.Text = objPrint.strFilmSmoothing;
                this.cboFilmTrim.Text = objPrint.strFilmTrim;
                this.cboFilmBorder.Text = objPrint.strFilmBorder;
                // Resetting the status on each selection change keeps one printer's verification
                // result from showing against another.
                this.lblPrinterStatus.Text = "还未验证";
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,"对不起",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
        
        /// <summary>
        /// 网络信息通讯事件
        /// </summary>
		private void axDcmPrintScu1_OnComMessage(object sender, AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEvent e)
		{
			System.Text.StringBuilder StrBuilder1 = new System.Text.StringBuilder();
			// Messages with msg_type 65280 are ignored and leave the label unchanged.
			if(e.msg_type == 65280)
			{
				return;
			}
			// Type and status are written in hexadecimal, so 255 becomes ff. They are joined by
			// commas, followed by the info text.
			StrBuilder1.Append(Convert.ToString(e.msg_type, 16));
			StrBuilder1.Append(","); 
			StrBuilder1.Append(Convert.ToString(e.msg_status, 16));
			StrBuilder1.Append(",");
            StrBuilder1.Append(e.msg_info);

            // Any message other than type 65280, whatever its status, sets the success text that
            // m_mthVerifyFailed looks for.
            this.lblPrinterStatus.Text = "通过验证";
		}
		#endregion

		#region Method

        #region XML
        /// <summary>
        /// 读Xml配置文件，加载到界面列表中
        /// </summary>
        private void m_mthLoadXmlFile(string p_strXMLFilePath)
        {
            // Clearing first makes each call replace the whole list. The new Tag objects also
            // discard any values that verify copied into the old ones.
            lstPrinter.Items.Clear();
            lstPrinter.Focus();
            try
            {
                com.obsania.Utility.clsControlXmlTooler objXmlTooler = new com.obsania.Utility.clsControlXmlTooler(p_strXMLFilePath);
                // Tries rootName/DicomPrinter first and the bare path DicomPrinter second. If both
                // miss, a message is shown and the list stays empty.
                string strXpath = objXmlTooler.m_nodeGetXmlRootNode().Name.ToString()+"/DicomPrinter";
                XmlNode objRootNode = objXmlTooler.m_nodeGetXmlNode(strXpath);
                if (objRootNode == null)
                {
                    strXpath = "DicomPrinter";
                    objRootNode = objXmlTooler.m_nodeGetXmlNode(strXpath);
                    if (objRootNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("查找不到" + strXpath + "节点！", "查找节点，退出！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                //获取打印机节点中数据
                int nIndex = 0;
                // Every child node of DicomPrinter yields one row, built from that child's own
                // children by name.
                for (int i = 0; i < objRootNode.ChildNodes.Count; i++)
                {
                    clsDicomPrintSetting objPrintOne = new clsDicomPrintSetting();
                    XmlNode objNode = objRootNode.ChildNodes[i];
                    // A LastPrintConfig child is skipped by advancing i once more. For children A,
                    // LastPrintConfig, B: i=0 reads A, i=1 jumps to B at i=2, and the loop's
                    // increment to 3 ends it. If LastPrintConfig is the last child, the method
                    // returns, keeping the rows already added.
                    if (objNode.Name == "LastPrintConfig")
                    {
                        i++;
                        if (i < objRootNode.ChildNodes.Count)
                        {
                            objNode = objRootNode.ChildNodes[i];
                        }
                        else
                        {
                            return;
                        }
                    }
                    XmlNodeList objNodeList = objNode.ChildNodes;
                    // Fields are matched by element name, as in lstPrinter_SelectedIndexChanged.
                    // Unknown names are skipped, and absent ones keep clsDicomPrintSetting's
                    // starting values.
                    foreach (XmlNode objCAreaSub in objNodeList)
                    {
                        switch (objCAreaSub.Name)
                        {
                            case "AE_Title":
                                objPrintOne.strAE_Title = objCAreaSub.InnerText;
                                break;
                            case "DefaultPrinter":
                                if (objCAreaSub.InnerText == "1")
                                {
                                    objPrintOne.blnDefaultPrinter = true;
                                }
                                else
                                {
                                    objPrintOne.blnDefaultPrinter = false;
                                }
                                break;
                            case "Empty":
                                // A non-numeric value here throws into the catch below. That stops
                                // the load, and rows inserted for earlier printers stay in the
                                // list.
                                objPrintOne.intEmpty = int.Parse(objCAreaSub.InnerText);
                                break;
                            case "FilmBorder":
                                objPrintOne.strFilmBorder = objCAreaSub.InnerText;
                                break;
                            case "FilmDestination":
                                objPrintOne.strFilmDestination = objCAreaSub.InnerText;
                                break;
                            case "FilmFormat":
                                objPrintOne.strFilmFormat = objCAreaSub.InnerText;
                                break;
                            case "FilmLabel":
                                objPrintOne.strFilmLabel = objCAreaSub.InnerText;
                                break;
                            case "FilmMagnification":
                                objPrintOne.strFilmMagnification = objCAreaSub.InnerText;
                                break;
                            case "FilmOrientation":
                                objPrintOne.strFilmOrientation = objCAreaSub.InnerText;
                                break;
                            case "FilmResolution":
                                objPrintOne.strFilmResolution = objCAreaSub.InnerText;
                                break;
                            case "FilmSize":
                                objPrintOne.strFilmSize = objCAreaSub.InnerText;
                                break;
                            case "FilmSmoothing":
                                objPrintOne.strFilmSmoothing = objCAreaSub.InnerText;
                                break;
                            case "FilmTrim":
                                objPrintOne.strFilmTrim = objCAreaSub.InnerText;
                                break;
                            case "HostName":
                                objPrintOne.strHostName = objCAreaSub.InnerText;
                                break;
                            case "JobCopies":
                                objPrintOne.strJobCopies = objCAreaSub.InnerText;
                                break;
                            case "JobMedium":
                                objPrintOne.strJobMedium = objCAreaSub.InnerText;
                                break;
                            case "JobPrior":
                                objPrintOne.strJobPrior = objCAreaSub.InnerText;
                                break;
                            case "MaxDensity":
                                objPrintOne.intMaxDensity = int.Parse(objCAreaSub.InnerText);
                                break;
                            case "MinDensity":
                                objPrintOne.intMinDensity = int.Parse(objCAreaSub.InnerText);
                                break;
                            case "Port":
                                objPrintOne.intPort = int.Parse(objCAreaSub.InnerText);
                                break;
                            case "PrintName":
                                objPrintOne.strPrintName = objCAreaSub.InnerText;
                                break;
                            case "SCUAE_Title":
                                objPrintOne.strSCUAE_Title = objCAreaSub.InnerText;
                                break;
                            default:
                                break;
                        }
                    }
                    // The row text is PrintName from the file, and later handlers use it as the
                    // element name. Only five columns are defined, for name, AE title, host, port
                    // and default. The further sub-items have no header and are not shown in
                    // Details view.
                    ListViewItem objItem = new ListViewItem(objPrintOne.strPrintName);
                    objItem.SubItems.Add(objPrintOne.strAE_Title);
                    objItem.SubItems.Add(objPrintOne.strHostName);
                    objItem.SubItems.Add(objPrintOne.intPort.ToString());
                    // Default flag shown as 是 or 否 in the fifth column.
                    string strDefaultPrinter = "否";
                    if(objPrintOne.blnDefaultPrinter)
                        strDefaultPrinter = "是";
                    objItem.SubItems.Add(strDefaultPrinter);
                    objItem.SubItems.Add(objPrintOne.strFilmFormat);
                    objItem.SubItems.Add(objPrintOne.strJobPrior);
                    objItem.SubItems.Add(objPrintOne.strJobMedium);
                    objItem.SubItems.Add(objPrintOne.strJobCopies);
                    objItem.SubItems.Add(objPrintOne.strFilmOrientation);
                    objItem.SubItems.Add(objPrintOne.strFilmSize);
                    objItem.SubItems.Add(objPrintOne.strFilmResolution);
                    objItem.SubItems.Add(objPrintOne.strFilmDestination);
                    objItem.SubItems.Add(objPrintOne.strFilmMagnification);
                    objItem.SubItems.Add(objPrintOne.strFilmSmoothing);
                    objItem.SubItems.Add(objPrintOne.strFilmTrim);
                    objItem.SubItems.Add(objPrintOne.strFilmBorder);

                    // The full settings object rides on the row. lstPrinter_Click and
                    // btnVerify_Click read it from the Tag instead of reopening the file.
                    objItem.Tag = objPrintOne;
                    // Inserting at a running index from 0 keeps rows in the same order as the
                    // nodes in the file.
                    lstPrinter.Items.Insert(nIndex, objItem);
                    nIndex++;
                }
            }
            catch(Exception ex)
            {
                // Any failure while reading, including a bad number, ends the load with its
                // message. Rows already inserted stay in the list.
                System.Windows.Forms.MessageBox.Show(ex.Message,"加载文件失败",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #endregion

        private void chkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the film and job settings. Hiding the panel does not reset those
            // values, and add, update and verify still read them.
            if (chkAdvanced.Checked)
            {
                this.panel1.Visible = true;
            }
            else
            {
                this.panel1.Visible = false;
            }
        }
	}
}
