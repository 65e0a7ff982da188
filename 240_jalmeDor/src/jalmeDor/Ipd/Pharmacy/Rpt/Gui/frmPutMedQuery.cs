/*
 * A WinForms MDI child window reports drug dispensing for departments over a date range, with a
 * department tree on the left and a DataWindow grid for results. The caller must use ShowWithParm,
 * which picks the DataWindow object and fills the store, department and type fields before the
 * form appears. Load then sets the start date and builds the tree, and search and export go to the
 * clsCtlPutMedQuery controller created in CreateController.
 */
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
	/// <summary>
	/// 科室摆药统计
	/// </summary>
	public class frmPutMedQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private PinkieControls.ButtonXP m_cmdExit;
		private PinkieControls.ButtonXP m_cmdSerch;
		private PinkieControls.ButtonXP m_cmdPrint;
		internal System.Windows.Forms.DateTimePicker m_dtpBegin;
		internal System.Windows.Forms.DateTimePicker m_dtpEnd;
		internal System.Windows.Forms.TreeView m_trvDeptList;
		internal Sybase.DataWindow.DataWindowControl m_dwMed;
		internal System.Windows.Forms.RadioButton m_rbSum;
		internal System.Windows.Forms.RadioButton m_rbDetail;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.RadioButton m_rdbAll;
		internal System.Windows.Forms.RadioButton m_rdbInjection;
		internal System.Windows.Forms.RadioButton m_rdbDrink;
		private System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.RadioButton m_rdbReturn;
		internal System.Windows.Forms.RadioButton m_rdbPutOut;
		internal System.Windows.Forms.RadioButton m_rdbNotPut;
		internal System.Windows.Forms.RadioButton m_rdbPutAll;
		private PinkieControls.ButtonXP m_cmdExp;
		private System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.RadioButton m_rdbNoMedicine;
		internal System.Windows.Forms.RadioButton m_rdbIsMedicine;
		internal System.Windows.Forms.RadioButton m_rdbAllType;
		private System.Windows.Forms.Panel panel1;
		internal  string m_strMedStoreId;
		internal  string m_strMedType;
		internal  string m_strDeptid;
		/// <summary>
		/// Set only when ShowWithParm receives store id "1"; Load reads it to switch the layout.
		/// </summary>
		internal  bool m_blnFillCharge;
		/// <summary>
		/// Filled only in that branch, from system parameter "3053" with '*' turned into ','.
		/// </summary>
		internal  string m_strSurgeryDeptid;

		public frmPutMedQuery()
		{
			InitializeComponent();
			// Set here so the library is in place before ShowWithParm names a DataWindow object
			// from it.
			this.m_dwMed.LibraryList=jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
		}
		#region 初始化controller的apperance
		/// <summary>
		/// Every cast of objController in this form assumes the type created here.
		/// </summary>
		public override void CreateController()
		{
			this.objController = new clsCtlPutMedQuery();
			this.objController.Set_GUI_Apperance(this);
		}
		#endregion
		#region  外部传参数
		public void ShowWithParm(System.String p_strMedStoreId, System.String p_strMedType)
		{
			// Store id "1" switches to surgery supplementary-charge mode. The store id is replaced
			// with "0004" before the lookup below, and the surgery DataWindow is used.
			if (p_strMedStoreId=="1")
			{
				this.m_blnFillCharge=true;
				p_strMedStoreId="0004";
				m_strSurgeryDeptid=jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3053",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				m_strSurgeryDeptid=m_strSurgeryDeptid.Replace('*',',');
				m_dwMed.DataWindowObject="d_serch_surgerymed";
			}
			else
			{
				m_dwMed.DataWindowObject="d_serch_putmed";
			}
			jalmeDor.Med.ValueObject.clsMedStore_VO objMedStore_VO = new jalmeDor.Med.ValueObject.clsMedStore_VO();
			// The department id comes from the store record for the id in effect after any
			// replacement above.
			objMedStore_VO=((jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsCtlPutMedQuery)this.objController).m_mthGetMedStoreNameByid(p_strMedStoreId);
			m_strDeptid=objMedStore_VO.m_strDeptid;
			m_strMedStoreId = p_strMedStoreId;
			// Separators are turned into commas, so "1*2" becomes "1,2". A null type throws here
			// before the form is shown.
			m_strMedType=p_strMedType.Replace('*',',');
			// Called last because Load runs on the first Show and reads the fields set above.
			this.Show();
		}
		#endregion

		#region 页面载入
		private void frmPutMedQuery_Load(object sender, System.EventArgs e)
		{
			// Resets the start time to midnight today by formatting and reparsing, so 14:30
			// becomes 00:00:00 on the same date. The end picker keeps its default.
			this.m_dtpBegin.Value=System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");			
			((jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsCtlPutMedQuery)this.objController).BuildAreaTree();
			// Fill-charge mode hides the dispensing-status and drug-type groups and shows panel1,
			// which holds groupBox3. Otherwise groupBox3 stays hidden.
			if (m_blnFillCharge)
			{
				this.groupBox2.Visible=false;
				this.groupBox1.Visible=false;
				this.groupBox3.Visible=true;
				this.panel1.Visible=true;
				this.Text="手术室补记账药品统计";
			}
			else
			{
				this.groupBox3.Visible=false;
			}
			m_rdbPutOut.Enabled =true;
			m_rdbReturn.Enabled=true;
		}
		#endregion

		#region 退出
		private void m_cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();			
		}
		#endregion

		#region 查询
		/// <summary>
		/// Also wired to CheckedChanged of the oral and injection buttons, so changing the drug
		/// type re-runs the query.
		/// </summary>
		private void m_cmdSerch_Click(object sender, System.EventArgs e)
		{
			try
			{
				jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("findFILE.avi","正在检索数据，请稍候...");
				((jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsCtlPutMedQuery)this.objController).DeptTNAfterSelect(this.m_trvDeptList.SelectedNode);
				return;
			}
			finally
			{
				// Runs even when the controller throws, so the waiting animation always closes.
				jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
			}
		}
		#endregion

		#region 打印
		private void m_cmdPrint_Click(object sender, System.EventArgs e)
		{
			// Prints what the grid holds now, without querying again.
			this.m_dwMed.Print();			
		}
		#endregion

		#region 导出
		private void m_cmdExpXP1_Click(object sender, System.EventArgs e)
		{
			((jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsCtlPutMedQuery)this.objController).m_mthExportExcle();
		}
		#endregion

		#region 释放资源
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
		#endregion

		#region 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPutMedQuery));
			this.m_cmdSerch = new PinkieControls.ButtonXP();
			this.label2 = new System.Windows.Forms.Label();
			this.m_rbDetail = new System.Windows.Forms.RadioButton();
			this.m_rbSum = new System.Windows.Forms.RadioButton();
			this.m_cmdPrint = new PinkieControls.ButtonXP();
			this.m_cmdExit = new PinkieControls.ButtonXP();
			this.label1 = new System.Windows.Forms.Label();
			this.m_dwMed = new Sybase.DataWindow.DataWindowControl();
			this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.m_dtpBegin = new System.Windows.Forms.DateTimePicker();
			this.m_trvDeptList = new System.Windows.Forms.TreeView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_rdbDrink = new System.Windows.Forms.RadioButton();
			this.m_rdbInjection = new System.Windows.Forms.RadioButton();
			this.m_rdbAll = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_rdbReturn = new System.Windows.Forms.RadioButton();
			this.m_rdbPutOut = new System.Windows.Forms.RadioButton();
			this.m_rdbNotPut = new System.Windows.Forms.RadioButton();
			this.m_rdbPutAll = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_rdbNoMedicine = new System.Windows.Forms.RadioButton();
			this.m_rdbIsMedicine = new System.Windows.Forms.RadioButton();
			this.m_rdbAllType = new System.Windows.Forms.RadioButton();
			this.m_cmdExp = new PinkieControls.ButtonXP();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_cmdSerch
			// 
			this.m_cmdSerch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_cmdSerch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdSerch.DefaultScheme = true;
			this.m_cmdSerch.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdSerch.Hint = "";
			this.m_cmdSerch.Location = new System.Drawing.Point(735, 0);
			this.m_cmdSerch.Name = "m_cmdSerch";
			this.m_cmdSerch.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdSerch.Size = new System.Drawing.Size(71, 30);
			this.m_cmdSerch.TabIndex = 6;
			this.m_cmdSerch.Text = "查询(&S)";
			this.m_cmdSerch.Click += new System.EventHandler(this.m_cmdSerch_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(188, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 14);
			this.label2.TabIndex = 91;
			this.label2.Text = "从";
			// 
			// m_rbDetail
			// 
			this.m_rbDetail.AutoSize = true;
			this.m_rbDetail.Location = new System.Drawing.Point(679, 37);
			this.m_rbDetail.Name = "m_rbDetail";
			this.m_rbDetail.Size = new System.Drawing.Size(67, 18);
			this.m_rbDetail.TabIndex = 3;
			this.m_rbDetail.TabStop = true;
			this.m_rbDetail.Text = "按病人";
			this.m_rbDetail.UseVisualStyleBackColor = true;
			// 
			// m_rbSum
			// 
			this.m_rbSum.AutoSize = true;
			this.m_rbSum.Checked = true;
			this.m_rbSum.Location = new System.Drawing.Point(623, 37);
			this.m_rbSum.Name = "m_rbSum";
			this.m_rbSum.Size = new System.Drawing.Size(53, 18);
			this.m_rbSum.TabIndex = 2;
			this.m_rbSum.TabStop = true;
			this.m_rbSum.Text = "汇总";
			this.m_rbSum.UseVisualStyleBackColor = true;
			// 
			// m_cmdPrint
			// 
			this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdPrint.DefaultScheme = true;
			this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdPrint.Hint = "";
			this.m_cmdPrint.Location = new System.Drawing.Point(809, 0);
			this.m_cmdPrint.Name = "m_cmdPrint";
			this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdPrint.Size = new System.Drawing.Size(69, 30);
			this.m_cmdPrint.TabIndex = 7;
			this.m_cmdPrint.Text = "打印(&P)";
			this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
			// 
			// m_cmdExit
			// 
			this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdExit.DefaultScheme = true;
			this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdExit.Hint = "";
			this.m_cmdExit.Location = new System.Drawing.Point(956, -1);
			this.m_cmdExit.Name = "m_cmdExit";
			this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdExit.Size = new System.Drawing.Size(66, 30);
			this.m_cmdExit.TabIndex = 8;
			this.m_cmdExit.Text = "退出(&X)";
			this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(383, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 14);
			this.label1.TabIndex = 4;
			this.label1.Text = "至";
			// 
			// m_dwMed
			// 
			this.m_dwMed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dwMed.DataWindowObject = "";
			this.m_dwMed.LibraryList = "";
			this.m_dwMed.Location = new System.Drawing.Point(170, 65);
			this.m_dwMed.Name = "m_dwMed";
			this.m_dwMed.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.VerticalOnly;
			this.m_dwMed.Size = new System.Drawing.Size(858, 606);
			this.m_dwMed.TabIndex = 3;
			// 
			// m_dtpEnd
			// 
			this.m_dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.m_dtpEnd.Font = new System.Drawing.Font("宋体", 11F);
			this.m_dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpEnd.Location = new System.Drawing.Point(404, 1);
			this.m_dtpEnd.Name = "m_dtpEnd";
			this.m_dtpEnd.Size = new System.Drawing.Size(174, 24);
			this.m_dtpEnd.TabIndex = 1;
			// 
			// m_dtpBegin
			// 
			this.m_dtpBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.m_dtpBegin.Font = new System.Drawing.Font("宋体", 11F);
			this.m_dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpBegin.Location = new System.Drawing.Point(209, 1);
			this.m_dtpBegin.Name = "m_dtpBegin";
			this.m_dtpBegin.Size = new System.Drawing.Size(174, 24);
			this.m_dtpBegin.TabIndex = 0;
			// 
			// m_trvDeptList
			// 
			this.m_trvDeptList.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_trvDeptList.Font = new System.Drawing.Font("宋体", 11F);
			this.m_trvDeptList.HideSelection = false;
			this.m_trvDeptList.ItemHeight = 22;
			this.m_trvDeptList.Location = new System.Drawing.Point(0, 0);
			this.m_trvDeptList.Name = "m_trvDeptList";
			this.m_trvDeptList.Size = new System.Drawing.Size(168, 671);
			this.m_trvDeptList.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_rdbDrink);
			this.groupBox1.Controls.Add(this.m_rdbInjection);
			this.groupBox1.Controls.Add(this.m_rdbAll);
			this.groupBox1.Font = new System.Drawing.Font("宋体", 9.5F);
			this.groupBox1.Location = new System.Drawing.Point(446, 25);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(167, 36);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "药品类型";
			// 
			// m_rdbDrink
			// 
			this.m_rdbDrink.AutoSize = true;
			this.m_rdbDrink.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbDrink.Location = new System.Drawing.Point(112, 12);
			this.m_rdbDrink.Name = "m_rdbDrink";
			this.m_rdbDrink.Size = new System.Drawing.Size(53, 18);
			this.m_rdbDrink.TabIndex = 2;
			this.m_rdbDrink.Text = "口服";
			this.m_rdbDrink.UseVisualStyleBackColor = true;
			this.m_rdbDrink.CheckedChanged += new System.EventHandler(this.m_cmdSerch_Click);
			// 
			// m_rdbInjection
			// 
			this.m_rdbInjection.AutoSize = true;
			this.m_rdbInjection.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbInjection.Location = new System.Drawing.Point(59, 12);
			this.m_rdbInjection.Name = "m_rdbInjection";
			this.m_rdbInjection.Size = new System.Drawing.Size(53, 18);
			this.m_rdbInjection.TabIndex = 1;
			this.m_rdbInjection.Text = "针剂";
			this.m_rdbInjection.UseVisualStyleBackColor = true;
			this.m_rdbInjection.CheckedChanged += new System.EventHandler(this.m_cmdSerch_Click);
			// 
			// m_rdbAll
			// 
			this.m_rdbAll.AutoSize = true;
			this.m_rdbAll.Checked = true;
			this.m_rdbAll.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbAll.Location = new System.Drawing.Point(6, 12);
			this.m_rdbAll.Name = "m_rdbAll";
			this.m_rdbAll.Size = new System.Drawing.Size(53, 18);
			this.m_rdbAll.TabIndex = 0;
			this.m_rdbAll.TabStop = true;
			this.m_rdbAll.Text = "全部";
			this.m_rdbAll.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_rdbReturn);
			this.groupBox2.Controls.Add(this.m_rdbPutOut);
			this.groupBox2.Controls.Add(this.m_rdbNotPut);
			this.groupBox2.Controls.Add(this.m_rdbPutAll);
			this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
			this.groupBox2.Location = new System.Drawing.Point(171, 25);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(273, 36);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "配药类型";
			// 
			// m_rdbReturn
			// 
			this.m_rdbReturn.AutoSize = true;
			this.m_rdbReturn.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbReturn.Location = new System.Drawing.Point(217, 12);
			this.m_rdbReturn.Name = "m_rdbReturn";
			this.m_rdbReturn.Size = new System.Drawing.Size(53, 18);
			this.m_rdbReturn.TabIndex = 4;
			this.m_rdbReturn.Text = "退药";
			this.m_rdbReturn.UseVisualStyleBackColor = true;
			// 
			// m_rdbPutOut
			// 
			this.m_rdbPutOut.AutoSize = true;
			this.m_rdbPutOut.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbPutOut.Location = new System.Drawing.Point(128, 12);
			this.m_rdbPutOut.Name = "m_rdbPutOut";
			this.m_rdbPutOut.Size = new System.Drawing.Size(81, 18);
			this.m_rdbPutOut.TabIndex = 3;
			this.m_rdbPutOut.Text = "出院带药";
			this.m_rdbPutOut.UseVisualStyleBackColor = true;
			// 
			// m_rdbNotPut
			// 
			this.m_rdbNotPut.AutoSize = true;
			this.m_rdbNotPut.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbNotPut.Location = new System.Drawing.Point(67, 12);
			this.m_rdbNotPut.Name = "m_rdbNotPut";
			this.m_rdbNotPut.Size = new System.Drawing.Size(53, 18);
			this.m_rdbNotPut.TabIndex = 2;
			this.m_rdbNotPut.Text = "未配";
			this.m_rdbNotPut.UseVisualStyleBackColor = true;
			// 
			// m_rdbPutAll
			// 
			this.m_rdbPutAll.AutoSize = true;
			this.m_rdbPutAll.Checked = true;
			this.m_rdbPutAll.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbPutAll.Location = new System.Drawing.Point(6, 12);
			this.m_rdbPutAll.Name = "m_rdbPutAll";
			this.m_rdbPutAll.Size = new System.Drawing.Size(53, 18);
			this.m_rdbPutAll.TabIndex = 0;
			this.m_rdbPutAll.TabStop = true;
			this.m_rdbPutAll.Text = "已配";
			this.m_rdbPutAll.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_rdbNoMedicine);
			this.groupBox3.Controls.Add(this.m_rdbIsMedicine);
			this.groupBox3.Controls.Add(this.m_rdbAllType);
			this.groupBox3.Font = new System.Drawing.Font("宋体", 9.5F);
			this.groupBox3.Location = new System.Drawing.Point(3, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(184, 29);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "类型";
			// 
			// m_rdbNoMedicine
			// 
			this.m_rdbNoMedicine.AutoSize = true;
			this.m_rdbNoMedicine.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbNoMedicine.Location = new System.Drawing.Point(112, 12);
			this.m_rdbNoMedicine.Name = "m_rdbNoMedicine";
			this.m_rdbNoMedicine.Size = new System.Drawing.Size(67, 18);
			this.m_rdbNoMedicine.TabIndex = 2;
			this.m_rdbNoMedicine.Text = "非药品";
			this.m_rdbNoMedicine.UseVisualStyleBackColor = true;
			// 
			// m_rdbIsMedicine
			// 
			this.m_rdbIsMedicine.AutoSize = true;
			this.m_rdbIsMedicine.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbIsMedicine.Location = new System.Drawing.Point(59, 12);
			this.m_rdbIsMedicine.Name = "m_rdbIsMedicine";
			this.m_rdbIsMedicine.Size = new System.Drawing.Size(53, 18);
			this.m_rdbIsMedicine.TabIndex = 1;
			this.m_rdbIsMedicine.Text = "药品";
			this.m_rdbIsMedicine.UseVisualStyleBackColor = true;
			// 
			// m_rdbAllType
			// 
			this.m_rdbAllType.AutoSize = true;
			this.m_rdbAllType.Checked = true;
			this.m_rdbAllType.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_rdbAllType.Location = new System.Drawing.Point(6, 12);
			this.m_rdbAllType.Name = "m_rdbAllType";
			this.m_rdbAllType.Size = new System.Drawing.Size(53, 18);
			this.m_rdbAllType.TabIndex = 0;
			this.m_rdbAllType.TabStop = true;
			this.m_rdbAllType.Text = "全部";
			this.m_rdbAllType.UseVisualStyleBackColor = true;
			// 
			// m_cmdExp
			// 
			this.m_cmdExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_cmdExp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdExp.DefaultScheme = true;
			this.m_cmdExp.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdExp.Hint = "";
			this.m_cmdExp.Location = new System.Drawing.Point(881, 0);
			this.m_cmdExp.Name = "m_cmdExp";
			this.m_cmdExp.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdExp.Size = new System.Drawing.Size(69, 30);
			this.m_cmdExp.TabIndex = 94;
			this.m_cmdExp.Text = "导出(&H)";
			this.m_cmdExp.Click += new System.EventHandler(this.m_cmdExpXP1_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Location = new System.Drawing.Point(387, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(190, 34);
			this.panel1.TabIndex = 95;
			this.panel1.Visible = false;
			// 
			// frmPutMedQuery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1028, 671);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_cmdExp);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_dtpEnd);
			this.Controls.Add(this.m_dtpBegin);
			this.Controls.Add(this.m_cmdSerch);
			this.Controls.Add(this.m_rbDetail);
			this.Controls.Add(this.m_rbSum);
			this.Controls.Add(this.m_cmdPrint);
			this.Controls.Add(this.m_cmdExit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_dwMed);
			this.Controls.Add(this.m_trvDeptList);
			this.Controls.Add(this.label2);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.Name = "frmPutMedQuery";
			this.Text = "科室摆药统计";
			this.Load += new System.EventHandler(this.frmPutMedQuery_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
