/*
 * Collects a name, a category and a visibility scope for an edited custom form, then submits the
 * form and its pages through Inf_clsCustomFormServ. The category is either a new type or a node
 * checked in m_trvType. A new type sits at the top level under the default option, or under the
 * checked node. Checking a tree node records the chosen type, its ID as the parent and its sibling
 * index. The scope radio buttons decide whether m_lstDepartment is filled from the server list,
 * with the user's own departments pre-checked. Callers set m_ObjPages, and for a temporarily saved
 * form call m_mthSetTempSavedFormName, before the user confirms; a successful submit then removes
 * that draft and clears the parent editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Pub.CustomForm.Gui
{
	/// <summary>
	/// 表单提交配置（介绍其中一个子页面的使用，及在表单中的作用）
	/// </summary>
	public class frmSubmitCtlConfig : frmMDI_Child_Base
	{
		private System.Windows.Forms.Label m_lblFormName;
		private System.Windows.Forms.Button m_cmdSub;
		private System.Windows.Forms.Button m_cmdCancel;
		protected System.Windows.Forms.RadioButton m_rdbDepartment;
		protected System.Windows.Forms.RadioButton m_rdbPublic;
		protected System.Windows.Forms.CheckedListBox m_lstDepartment;
		protected System.Windows.Forms.RadioButton m_rdbPrivate;

		/// <summary>
		/// 面板描述变量
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// 私有表单类型编号
		/// </summary>
		private const int c_intPrivate=0;
		/// <summary>
		/// 公有表单类型编号
		/// </summary>
		private const int c_intPublic=1;
		/// <summary>
		/// 科室表单类型编号
		/// </summary>
		private const int c_intDept=2;
		private System.Windows.Forms.TextBox m_txtFormName;
		private System.Windows.Forms.Form m_frmParent;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton m_rdbDefault;
		private System.Windows.Forms.RadioButton m_rdbPointTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TreeView m_trvType;
		private System.Windows.Forms.TextBox m_txtTypeName;
		/// <summary>
		/// Type taken from the checked tree node. It is null under the default category, and submit
		/// requires it when no new type is being created.
		/// </summary>
		private jalmeDor.Base.ValueObject.clsCustom_Type m_objSelectType;
		/// <summary>
		/// Its order matches the rows of m_lstDepartment, so a checked index in the list indexes
		/// this array directly.
		/// </summary>
		private jalmeDor.Base.ValueObject.clsDepart_VO[] m_objAllDepartmentArr=null;//在全局类clsGlobalEmploeeInfo中有保存当前个人的所属科室信息
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonXP1;
		private System.Windows.Forms.CheckBox m_chkNewType;
		/// <summary>
		/// Index of the checked node among its siblings, or among the root nodes. It is sent as the
		/// position unless a new type is created, which uses 0.
		/// </summary>
		private int m_intPosision;

		private clsCustomPublicFuntion m_objCusPub;
		/// <summary>
		/// Stays 0 under the default category. Otherwise it holds the type ID of the checked node,
		/// so a new type is created beneath that node.
		/// </summary>
		private int m_intParentTypeID=0;  //父类别编号
		/// <summary>
		/// Cleared while m_trvType_BeforeCheck changes check marks itself, so the BeforeCheck
		/// events raised by those changes return at once.
		/// </summary>
		private bool m_blnDoCheckEvent=true;
		private jalmeDor.Base.ValueObject.clsCustom_PagesValue[] m_objPages;

		#region 打印签 是否优先使用新的打印功能
		private const string c_strFormBaseName = "frmCustomForm_"; //表单基础名
		/// <summary>
		/// Stays 0 unless m_mthSetTempSavedFormName supplies an ID. Only a positive value lets a
		/// successful submit delete the saved draft and clear the editor.
		/// </summary>
		private int m_intFormID;//临时保存后表单编号
		#endregion

		/// <summary>
		/// 面板构造函数
		/// </summary>
		/// <param name="p_frmParent">父面板</param>
		public frmSubmitCtlConfig(System.Windows.Forms.Form p_frmParent)
		{
			// Controls must exist before m_mthInit fills the department list and checks
			// m_rdbDepartment.
			InitializeComponent();	
			m_objCusPub=new clsCustomPublicFuntion();
			m_mthInit();
			m_frmParent=p_frmParent;
		}
		/// <summary>
		/// 面板资源释放函数
		/// </summary>
		/// <param name="disposing">是否释放标志</param>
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
		/// 窗体控件初始化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSubmitCtlConfig));
			this.m_lblFormName = new System.Windows.Forms.Label();
			this.m_cmdSub = new System.Windows.Forms.Button();
			this.m_cmdCancel = new System.Windows.Forms.Button();
			this.m_rdbDepartment = new System.Windows.Forms.RadioButton();
			this.m_rdbPublic = new System.Windows.Forms.RadioButton();
			this.m_lstDepartment = new System.Windows.Forms.CheckedListBox();
			this.m_rdbPrivate = new System.Windows.Forms.RadioButton();
			this.m_txtFormName = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_rdbDefault = new System.Windows.Forms.RadioButton();
			this.m_txtTypeName = new System.Windows.Forms.TextBox();
			this.m_rdbPointTo = new System.Windows.Forms.RadioButton();
			this.buttonXP1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.m_trvType = new System.Windows.Forms.TreeView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.m_chkNewType = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lblFormName
			// 
			this.m_lblFormName.AutoSize = true;
			this.m_lblFormName.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_lblFormName.ForeColor = System.Drawing.Color.Black;
			this.m_lblFormName.Location = new System.Drawing.Point(16, 16);
			this.m_lblFormName.Name = "m_lblFormName";
			this.m_lblFormName.Size = new System.Drawing.Size(70, 19);
			this.m_lblFormName.TabIndex = 0;
			this.m_lblFormName.Text = "表单名称:";
			// 
			// m_cmdSub
			// 
			this.m_cmdSub.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdSub.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdSub.ForeColor = System.Drawing.Color.White;
			this.m_cmdSub.Location = new System.Drawing.Point(332, 12);
			this.m_cmdSub.Name = "m_cmdSub";
			this.m_cmdSub.Size = new System.Drawing.Size(72, 28);
			this.m_cmdSub.TabIndex = 2;
			this.m_cmdSub.Text = "确  定 ";
			this.m_cmdSub.Click += new System.EventHandler(this.m_cmdSub_Click);
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdCancel.ForeColor = System.Drawing.Color.White;
			this.m_cmdCancel.Location = new System.Drawing.Point(416, 12);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Size = new System.Drawing.Size(72, 28);
			this.m_cmdCancel.TabIndex = 3;
			this.m_cmdCancel.Text = "取 消";
			this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
			// 
			// m_rdbDepartment
			// 
			this.m_rdbDepartment.Location = new System.Drawing.Point(136, 24);
			this.m_rdbDepartment.Name = "m_rdbDepartment";
			this.m_rdbDepartment.Size = new System.Drawing.Size(84, 24);
			this.m_rdbDepartment.TabIndex = 1303;
			this.m_rdbDepartment.Text = "科室使用";
			this.m_rdbDepartment.CheckedChanged += new System.EventHandler(this.m_rdbDepartment_CheckedChanged);
			// 
			// m_rdbPublic
			// 
			this.m_rdbPublic.Location = new System.Drawing.Point(72, 24);
			this.m_rdbPublic.Name = "m_rdbPublic";
			this.m_rdbPublic.Size = new System.Drawing.Size(52, 24);
			this.m_rdbPublic.TabIndex = 1302;
			this.m_rdbPublic.Text = "公用";
			this.m_rdbPublic.CheckedChanged += new System.EventHandler(this.m_rdbPublic_CheckedChanged);
			// 
			// m_lstDepartment
			// 
			this.m_lstDepartment.BackColor = System.Drawing.SystemColors.Control;
			this.m_lstDepartment.CheckOnClick = true;
			this.m_lstDepartment.ForeColor = System.Drawing.Color.Black;
			this.m_lstDepartment.Location = new System.Drawing.Point(256, 108);
			this.m_lstDepartment.Name = "m_lstDepartment";
			this.m_lstDepartment.Size = new System.Drawing.Size(232, 292);
			this.m_lstDepartment.TabIndex = 1304;
			// 
			// m_rdbPrivate
			// 
			this.m_rdbPrivate.Location = new System.Drawing.Point(12, 24);
			this.m_rdbPrivate.Name = "m_rdbPrivate";
			this.m_rdbPrivate.Size = new System.Drawing.Size(52, 24);
			this.m_rdbPrivate.TabIndex = 1301;
			this.m_rdbPrivate.Text = "自用";
			this.m_rdbPrivate.CheckedChanged += new System.EventHandler(this.m_rdbPrivate_CheckedChanged);
			// 
			// m_txtFormName
			// 
			this.m_txtFormName.AccessibleName = "NoDefault";
			this.m_txtFormName.AutoSize = false;
			this.m_txtFormName.BackColor = System.Drawing.Color.White;
			this.m_txtFormName.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_txtFormName.ForeColor = System.Drawing.Color.Black;
			this.m_txtFormName.Location = new System.Drawing.Point(92, 15);
			this.m_txtFormName.Name = "m_txtFormName";
			this.m_txtFormName.Size = new System.Drawing.Size(228, 21);
			this.m_txtFormName.TabIndex = 1;
			this.m_txtFormName.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_rdbPrivate);
			this.groupBox1.Controls.Add(this.m_rdbPublic);
			this.groupBox1.Controls.Add(this.m_rdbDepartment);
			this.groupBox1.Location = new System.Drawing.Point(256, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 56);
			this.groupBox1.TabIndex = 1305;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "使用范围";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_txtTypeName);
			this.groupBox2.Controls.Add(this.m_rdbDefault);
			this.groupBox2.Controls.Add(this.m_rdbPointTo);
			this.groupBox2.Controls.Add(this.buttonXP1);
			this.groupBox2.Controls.Add(this.m_chkNewType);
			this.groupBox2.Location = new System.Drawing.Point(12, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(232, 84);
			this.groupBox2.TabIndex = 1306;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "分  类";
			// 
			// m_rdbDefault
			// 
			this.m_rdbDefault.Checked = true;
			this.m_rdbDefault.Location = new System.Drawing.Point(8, 24);
			this.m_rdbDefault.Name = "m_rdbDefault";
			this.m_rdbDefault.Size = new System.Drawing.Size(56, 24);
			this.m_rdbDefault.TabIndex = 1;
			this.m_rdbDefault.TabStop = true;
			this.m_rdbDefault.Text = "默认";
			this.m_rdbDefault.CheckedChanged += new System.EventHandler(this.m_rdbDefault_CheckedChanged);
			// 
			// m_txtTypeName
			// 
			this.m_txtTypeName.Location = new System.Drawing.Point(80, 54);
			this.m_txtTypeName.Name = "m_txtTypeName";
			this.m_txtTypeName.Size = new System.Drawing.Size(148, 23);
			this.m_txtTypeName.TabIndex = 0;
			this.m_txtTypeName.Text = "";
			// 
			// m_rdbPointTo
			// 
			this.m_rdbPointTo.Location = new System.Drawing.Point(68, 24);
			this.m_rdbPointTo.Name = "m_rdbPointTo";
			this.m_rdbPointTo.Size = new System.Drawing.Size(84, 24);
			this.m_rdbPointTo.TabIndex = 1;
			this.m_rdbPointTo.Text = "指定类别";
			this.m_rdbPointTo.CheckedChanged += new System.EventHandler(this.m_rdbPointTo_CheckedChanged);
			// 
			// buttonXP1
			// 
			this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonXP1.ForeColor = System.Drawing.Color.White;
			this.buttonXP1.Location = new System.Drawing.Point(160, 20);
			this.buttonXP1.Name = "buttonXP1";
			this.buttonXP1.Size = new System.Drawing.Size(68, 28);
			this.buttonXP1.TabIndex = 2;
			this.buttonXP1.Text = "维护分类";
			this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(248, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(3, 344);
			this.label1.TabIndex = 0;
			// 
			// m_trvType
			// 
			this.m_trvType.BackColor = System.Drawing.SystemColors.Control;
			this.m_trvType.CheckBoxes = true;
			this.m_trvType.ImageIndex = -1;
			this.m_trvType.Location = new System.Drawing.Point(12, 134);
			this.m_trvType.Name = "m_trvType";
			this.m_trvType.SelectedImageIndex = -1;
			this.m_trvType.Size = new System.Drawing.Size(232, 266);
			this.m_trvType.TabIndex = 1307;
			this.m_trvType.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_trvType_BeforeCheck);
			// 
			// m_chkNewType
			// 
			this.m_chkNewType.Checked = true;
			this.m_chkNewType.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_chkNewType.Location = new System.Drawing.Point(8, 54);
			this.m_chkNewType.Name = "m_chkNewType";
			this.m_chkNewType.Size = new System.Drawing.Size(84, 23);
			this.m_chkNewType.TabIndex = 1308;
			this.m_chkNewType.Text = "新类别：";
			this.m_chkNewType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.m_chkNewType.CheckedChanged += new System.EventHandler(this.m_chkNewType_CheckedChanged);
			// 
			// frmSubmitCtlConfig
			// 
			this.AcceptButton = this.m_cmdSub;
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(502, 407);
			this.Controls.Add(this.m_trvType);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_txtFormName);
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.m_cmdSub);
			this.Controls.Add(this.m_lblFormName);
			this.Controls.Add(this.m_lstDepartment);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("宋体", 10.5F);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmSubmitCtlConfig";
			this.Text = "提交表单";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 将已经临时保存后表单名直接赋到提交表单的 文本框
		/// </summary>
		/// <param name="p_strFormName">表单名</param>
		/// <param name="p_intFormID">表单编号</param>
		public void m_mthSetTempSavedFormName(string p_strFormName,int p_intFormID)
		{
			m_intFormID = p_intFormID;
			// The form name is also copied into the new-type name box, so by default a new
			// category is named after the form.
			this.m_txtFormName.Text = p_strFormName;
			this.m_txtTypeName.Text = p_strFormName;//增加程序默认显示功能
		}
		/// <summary>
		/// 需要提交的文件夹页集合
		/// </summary>
		public clsCustom_PagesValue[] m_ObjPages
		{
			// Set-only. The array is passed to the server unchanged and is not checked for null
			// here.
			set
			{
				m_objPages=value;
			}
		}
		private void m_cmdSub_Click(object sender, System.EventArgs e)
		{
			m_mthSubmitForm();
		}
		/// <summary>
		/// 提交表单操作
		/// </summary>
		private void m_mthSubmitForm()
		{
			// Validation stops at the first failure: empty name, missing new-type name, no chosen
			// type, then a name clash among saved drafts or submitted forms. Each failing branch
			// leaves the window open.
			string l_strFormName=this.m_txtFormName.Text.Trim();
			if(l_strFormName=="")
			{
				MessageBox.Show("请输入表单名称！");
                m_txtFormName.Focus();
				return;
			}
			else if (this.m_chkNewType.Checked&&this.m_txtTypeName.Text.Trim()=="")
			{
				MessageBox.Show("请输入分类名称！");
                m_txtTypeName.Focus();
				return;
			}
			else if (!this.m_chkNewType.Checked&&m_objSelectType==null)
			{
				MessageBox.Show("请选择分类！");
				return;
			}
			else if(m_blnHaveExistUnSubmit(l_strFormName,m_intFormID) || m_blnHaveExistSubmit(l_strFormName))
			{
				MessageBox.Show("表单名已存在，请选择其他表单名！");
				m_txtFormName.Focus();
                m_txtFormName.SelectAll();
				return;
			}
			//提交表单及表单的公共信息
			clsCustom_SubmitValue l_objSubmitVo=new clsCustom_SubmitValue();
			l_objSubmitVo.m_strFormName=l_strFormName;
			l_objSubmitVo.m_objPagesArr=m_objPages;
			l_objSubmitVo.m_strEmployeeID=clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
			l_objSubmitVo.m_intVisible_Level=m_intGetVisible_Level();
			l_objSubmitVo.m_intStatus=0;
			l_objSubmitVo.m_objType=null;
			// With the new-type box ticked, a fresh type is sent whose parent is
			// m_intParentTypeID: 0 under the default option, or 15 when a node of type 15 is
			// checked. Otherwise the checked node's own type is sent.
			if(m_chkNewType.Checked)
			{
				l_objSubmitVo.m_objType=new clsCustom_Type();
				l_objSubmitVo.m_objType.m_intParentID=m_intParentTypeID;
				l_objSubmitVo.m_objType.m_strCreateID=clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
				l_objSubmitVo.m_objType.m_strTypeName=m_txtTypeName.Text.Trim();
			}
			else 
				l_objSubmitVo.m_objType=m_objSelectType;
			
			// A new type takes position 0; an existing type sends the checked node's sibling
			// index.
			l_objSubmitVo.m_intPosition=m_chkNewType.Checked?0:m_intPosision;

			// 2 is c_intDept. Department IDs are read through the list's checked indices, so
			// checked rows 0 and 3 give the IDs of m_objAllDepartmentArr[0] and [3]. With no row
			// checked, submit stops before any server call.
			if(l_objSubmitVo.m_intVisible_Level==2)//科室可见
			{
				if(m_lstDepartment.CheckedIndices.Count>0)
				{
					l_objSubmitVo.m_strDepts=new string[m_lstDepartment.CheckedIndices.Count];
					for(int i=0;i<m_lstDepartment.CheckedIndices.Count;i++)
					{
						l_objSubmitVo.m_strDepts[i]=m_objAllDepartmentArr[m_lstDepartment.CheckedIndices[i]].m_strDEPTID_CHR;
					}
				}
				else
				{
					MessageBox.Show("请至少选择一个科室！");
					return;
				}
			}
			//提交到服务器上并写相应的映射表信息
			long l_lngRes=0;
			Inf_clsCustomFormServ l_objCustomService=null;
			try
			{
				// An exception here is logged and reported, and the window stays open. A
				// non-positive result without an exception does not stop the steps below.
				l_objCustomService=clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                l_lngRes= l_objCustomService.m_lngSubmitNewForm(ref l_objSubmitVo,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch(Exception objErr)
			{
				clsLogText objLogText=new clsLogText();
				objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，"+objErr.Message);
				MessageBox.Show("提交表单失败！");
				return;
			}

			#region 打印签 是否优先使用新的打印功能
			// m_intFormID is read after the submit call, which takes the value object by ref. An
			// ID of 57 gives the print key "frmCustomForm_57". The print dialog opens even when
			// the submit returned no result, but not when the submit call threw.
			using(frmPrintSet l_frmPrintSet = new frmPrintSet(c_strFormBaseName + l_objSubmitVo.m_intFormID.ToString()))
			{
                if (l_frmPrintSet.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("打印设置成功！");
                }
			}
			
			// Draft cleanup needs both a temporarily saved form and a positive result. The cast
			// requires the parent passed to the constructor to be a frmUserDefinedEditor.
			if(this.m_intFormID>0 && l_lngRes>0)
			{
                l_objCustomService.m_lngDelUnSubmitForm(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo, m_intFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//删了提交数据对应的保存数据
				m_mthSetSyncField(l_objSubmitVo);
				((frmUserDefinedEditor)m_frmParent).m_mthClearEditor();
			}
			#endregion
			l_objCustomService=null;
			// The window closes whenever the submit call returned, whatever l_lngRes was.
			this.Close();
		}

		private void m_mthSetSyncField(clsCustom_SubmitValue p_objSubmitForm)
		{

		}
		/// <summary>
		/// 检验表单名是否为新表单
		/// </summary>
		/// <param name="p_strFormName">表单名</param>
		/// <returns>是否存在新表单</returns>
		private bool m_blnHaveExist(string p_strFormName)
		{
			// Checks the name against the parent of the intended type: m_intParentTypeID for a new
			// type, otherwise the chosen type's parent ID, which needs m_objSelectType to be set.
			Inf_clsCustomFormServ l_objTemp=clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
			if(m_chkNewType.Checked)
                return l_objTemp.m_blnCheckSubmitName(m_intParentTypeID, p_strFormName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			else
                return l_objTemp.m_blnCheckSubmitName(m_objSelectType.m_intParentID, p_strFormName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
		}
		private bool m_blnHaveExistUnSubmit(string p_strFormName)
		{
			Inf_clsCustomFormServ l_objTemp=clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            return l_objTemp.m_blnCheckUnSubmitName(p_strFormName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
		}
		private bool m_blnHaveExistUnSubmit(string p_strFormName,int p_intFormID)
		{
			// Each check helper creates its own service proxy on every call.
			Inf_clsCustomFormServ l_objTemp=clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            return l_objTemp.m_blnCheckUnSubmitName(p_strFormName, p_intFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
		}
		private bool m_blnHaveExistSubmit(string p_strFormName)
		{
			Inf_clsCustomFormServ l_objTemp=clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            return l_objTemp.m_blnCheckSubmitName(p_strFormName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
		}

		private void m_mthInit()
		{
			// Setting Checked raises CheckedChanged, which calls m_mthLoadAllDepts again, so
			// department scope is the initial choice.
			m_mthLoadAllDepts();
			m_rdbDepartment.Checked=true;
		}
		private void m_mthLoadAllDepts()
		{
			// Items are cleared first. If m_objAllDepartmentArr is null after the call, the list
			// stays empty and department scope cannot be submitted.
			m_lstDepartment.Items.Clear();
            Inf_clsCustomFormServ l_objTemp = null;
            try
            {
                l_objTemp = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                l_objTemp.m_lngGetDeptInfo(null, out m_objAllDepartmentArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch(Exception objErr)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objErr.Message);
            }
            finally
            {
                l_objTemp = null;
            }

			if (m_objAllDepartmentArr!=null)
			{
				// IDs from the user's in-, lab- and out-department groups are gathered, skipping
				// null or empty groups, to pre-check matching rows.
				System.Collections.Generic.List<string> DeptArray=new System.Collections.Generic.List<string>();
				if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept!=null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length>0)
				{
					for(int ints=0;ints<clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length;ints++)
					{
						DeptArray.Add(clsGlobalValueTool. m_ObjGlobalEmployee.m_objInDept[ints].m_strDEPTID_CHR);
					}
				}

				if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept!=null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept.Length>0)
				{
					for(int ints=0;ints<clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept.Length;ints++)
					{
						DeptArray.Add(clsGlobalValueTool. m_ObjGlobalEmployee.m_objLabDept[ints].m_strDEPTID_CHR);
					}
				}

				if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept!=null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept.Length>0)
				{
					for(int ints=0;ints<clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept.Length;ints++)
					{
						DeptArray.Add(clsGlobalValueTool. m_ObjGlobalEmployee.m_objOutDept[ints].m_strDEPTID_CHR);
					}
				}
				
			
			
			// Rows are added in array order, keeping row i aligned with m_objAllDepartmentArr[i].
			// A row is checked when any gathered ID equals its ID after trimming, so "0102 "
			// matches "0102".
			for (int i=0;i<m_objAllDepartmentArr.Length;i++)
			{
				m_lstDepartment.Items.Add(m_objAllDepartmentArr[i].m_strDEPTNAME_VCHR);
				if (DeptArray.Count>0)
				{
					for(int j=0;j<DeptArray.Count;j++)
					{
						//判断部门是否呗此科室拥有
						//有则 true
						if(DeptArray[j].Trim()==m_objAllDepartmentArr[i].m_strDEPTID_CHR.Trim())
							m_lstDepartment.SetItemChecked(i, true); 
					}
				}
			}
			}
		}
		/// <summary>
		/// CheckedChanged fires on both checking and unchecking, so toggling private or public
		/// scope empties the department list.
		/// </summary>
		private void m_rdbPrivate_CheckedChanged(object sender, System.EventArgs e)
		{
			m_lstDepartment.Items.Clear();
		}

		private void m_rdbPublic_CheckedChanged(object sender, System.EventArgs e)
		{
			m_lstDepartment.Items.Clear();
		}

		/// <summary>
		/// Reloads on either transition of the department button.
		/// </summary>
		private void m_rdbDepartment_CheckedChanged(object sender, System.EventArgs e)
		{
			m_mthLoadAllDepts();
		}

		private int m_intGetVisible_Level()
		{
			// Private wins, then public; any other state counts as department scope.
			if(m_rdbPrivate.Checked)
				return c_intPrivate;
			else if(m_rdbPublic.Checked)
				return c_intPublic;
			else return c_intDept;
		}

		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void m_rdbDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			// The default category forces a new top-level type: the new-type box is ticked and
			// locked, and any tree choice is dropped. Choosing a specified category unticks and
			// unlocks the box.
			this.m_chkNewType.Checked=this.m_rdbDefault.Checked;
			this.m_chkNewType.Enabled=!m_rdbDefault.Checked;
			if(this.m_rdbDefault.Checked)
			{
				m_intParentTypeID=0;
				m_objSelectType=null;
			}
		}

		private void m_trvType_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Changing Checked in code raises BeforeCheck again. The flag makes those nested calls
			// return, and it is restored at the end.
			if(!m_blnDoCheckEvent)
				return;
			m_blnDoCheckEvent=false;
			TreeNode l_trnNode=e.Node;
			// All check marks are cleared, then every ancestor of the clicked node is checked, so
			// the checked nodes form one path down from a root.
			foreach(TreeNode l_trnTemp in this.m_trvType.Nodes)
				m_mthClearTreeCheck(l_trnTemp);
					
				m_mthSetParentCheck(l_trnNode.Parent);
				m_objSelectType=l_trnNode.Tag as clsCustom_Type;
				m_intParentTypeID=m_objSelectType.m_intTypeID;
				// Position is the index among siblings, or among root nodes for a top-level node;
				// the third child of a node gives 2.
				if(l_trnNode.Parent!=null)
				   this.m_intPosision=l_trnNode.Parent.Nodes.IndexOf(l_trnNode);
				else 
					this.m_intPosision=this.m_trvType.Nodes.IndexOf(l_trnNode);
			m_blnDoCheckEvent=true;
		}
		/// <summary>
		/// 清除结点及其子结点选择标志
		/// </summary>
		private void m_mthClearTreeCheck(TreeNode p_trnParent)
		{
			// Descends only through checked nodes, relying on checked nodes forming a path from a
			// root, as m_trvType_BeforeCheck keeps them.
			if(!p_trnParent.Checked)
				return;
			p_trnParent.Checked=false;
			if(p_trnParent.GetNodeCount(true)>0)
			{
				foreach(TreeNode l_trnTemp in p_trnParent.Nodes)
					m_mthClearTreeCheck(l_trnTemp);
			}
		}
		private void m_mthSetParentCheck(TreeNode p_trnParent)
		{
			// Walks up to the root, checking each node; a null parent ends the recursion.
			if(p_trnParent==null)
				return;
			p_trnParent.Checked=true;
			m_mthSetParentCheck(p_trnParent.Parent);
		}

		private void m_rdbPointTo_CheckedChanged(object sender, System.EventArgs e)
		{
			// The tree is filled only for the specified-category option and emptied otherwise.
			if(this.m_rdbPointTo.Checked)
			{
				m_objCusPub.m_mthLoadType(m_trvType);
			}
			else 
				m_trvType.Nodes.Clear();
		}

		private void buttonXP1_Click(object sender, System.EventArgs e)
		{
		
			using(frmMaintenType l_frmMaintenType=new frmMaintenType())
			{
				// The tree is reloaded only when the maintenance dialog returns OK.
				if(l_frmMaintenType.ShowDialog()==DialogResult.OK)
				 m_objCusPub.m_mthLoadType(m_trvType);
			}
		}

		private void m_chkNewType_CheckedChanged(object sender, System.EventArgs e)
		{
			// The type name box is editable only while a new type is being created.
			this.m_txtTypeName.Enabled=m_chkNewType.Checked;
			if (m_chkNewType.Checked)
			{
				m_txtTypeName.Focus();
				m_txtTypeName.SelectAll();
			}
		}
	}
}
