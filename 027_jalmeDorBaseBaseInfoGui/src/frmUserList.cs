/*
 * Lets the user pick employees for the current hjalriria ID in a modal dialog with two lists:
 * available employees, loaded from the employee service, and chosen employees. The constructor
 * fetches all employees once into m_arrAllItems, and the Load handler shows that cache. The add
 * and delete buttons, or double-clicks, move ListViewItems between the two lists and switch their
 * icon. The department button fills a hidden tree from the department service the first time it is
 * needed, and double-clicking a node reloads the available list for that department, leaving out
 * anyone already chosen. Callers use m_mthSelectUsers, which shows the dialog and returns the
 * chosen clsEmployee objects, or null when it is not confirmed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
	/// <summary>
	/// Summary description for frmUserList.
	/// </summary>
	internal class frmUserList : System.Windows.Forms.Form
	{
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ListView m_lvwAllUser;
        private ListView m_lvwSelectUser;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ImageList m_imgUser;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Image indexes into m_imgUser: 0 marks an item in the available list, and 1
		/// (m_intSelectUserImage) marks an item in the chosen list.
		/// </summary>
		private const int m_intAllUserImage=0;
		private System.Windows.Forms.Button m_cmdAdd;
		private System.Windows.Forms.Button m_cmdDel;
		private System.Windows.Forms.Button m_cmdOk;
		private System.Windows.Forms.Button m_cmdCancel;
		private System.Windows.Forms.TextBox m_txtDeptName;
		private System.Windows.Forms.TreeView m_tvwDept;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button m_cmdSetDept;
		private const int m_intSelectUserImage=1;
		/// <summary>
		/// Cache of available-list rows built by m_mthLoadAllUser, each with its clsEmployee in
		/// Tag; it starts as an empty array so showing it never meets null.
		/// </summary>
		private ListViewItem[] m_arrAllItems = new ListViewItem[0];
        /// <summary>
        /// Passed to every service call; when it is empty the loaders show an error box instead of
        /// calling the service.
        /// </summary>
        private string m_strCurrentHjalririaID = "";
		/// <summary>
		/// The employee list is fetched here, before the form is shown, so the Load handler only
		/// has to display the cache.
		/// </summary>
		public frmUserList(string p_strHjalririaID)
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            m_strCurrentHjalririaID = p_strHjalririaID ;
			m_mthLoadAllUser();
		}
		/// <summary>
		/// Shows an information box with a fixed caption; it is used when the department list fails
		/// to load.
		/// </summary>
		private void ToMessage(string strMsg)
		{
			MessageBox.Show(null,strMsg,"权限管理",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				

			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUserList));
            this.m_lvwAllUser = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_imgUser = new System.Windows.Forms.ImageList(this.components);
            this.m_lvwSelectUser = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_cmdOk = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_txtDeptName = new System.Windows.Forms.TextBox();
            this.m_tvwDept = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cmdSetDept = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lvwAllUser
            // 
            this.m_lvwAllUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lvwAllUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lvwAllUser.FullRowSelect = true;
            this.m_lvwAllUser.HideSelection = false;
            this.m_lvwAllUser.Location = new System.Drawing.Point(8, 39);
            this.m_lvwAllUser.Name = "m_lvwAllUser";
            this.m_lvwAllUser.Size = new System.Drawing.Size(580, 165);
            this.m_lvwAllUser.SmallImageList = this.m_imgUser;
            this.m_lvwAllUser.TabIndex = 0;
            this.m_lvwAllUser.View = System.Windows.Forms.View.Details;
            this.m_lvwAllUser.DoubleClick += new System.EventHandler(this.m_lvwAllUser_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "工号";
            this.columnHeader1.Width = 121;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "姓名";
            this.columnHeader2.Width = 159;
            // 
            // m_imgUser
            // 
            this.m_imgUser.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imgUser.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgUser.ImageStream")));
            this.m_imgUser.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_lvwSelectUser
            // 
            this.m_lvwSelectUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lvwSelectUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.m_lvwSelectUser.FullRowSelect = true;
            this.m_lvwSelectUser.HideSelection = false;
            this.m_lvwSelectUser.Location = new System.Drawing.Point(8, 242);
            this.m_lvwSelectUser.Name = "m_lvwSelectUser";
            this.m_lvwSelectUser.Size = new System.Drawing.Size(580, 146);
            this.m_lvwSelectUser.SmallImageList = this.m_imgUser;
            this.m_lvwSelectUser.TabIndex = 1;
            this.m_lvwSelectUser.View = System.Windows.Forms.View.Details;
            this.m_lvwSelectUser.DoubleClick += new System.EventHandler(this.m_lvwSelectUser_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "工号";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "姓名";
            this.columnHeader4.Width = 164;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "员工列表:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "选择员工:";
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAdd.Location = new System.Drawing.Point(376, 208);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(80, 28);
            this.m_cmdAdd.TabIndex = 8;
            this.m_cmdAdd.Text = "添加(&A)";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdDel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDel.Location = new System.Drawing.Point(472, 208);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(80, 28);
            this.m_cmdDel.TabIndex = 8;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // m_cmdOk
            // 
            this.m_cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOk.Location = new System.Drawing.Point(376, 396);
            this.m_cmdOk.Name = "m_cmdOk";
            this.m_cmdOk.Size = new System.Drawing.Size(80, 28);
            this.m_cmdOk.TabIndex = 8;
            this.m_cmdOk.Text = "确定(&O)";
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(472, 396);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(80, 28);
            this.m_cmdCancel.TabIndex = 8;
            this.m_cmdCancel.Text = "取消(&C)";
            // 
            // m_txtDeptName
            // 
            this.m_txtDeptName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDeptName.Enabled = false;
            this.m_txtDeptName.Location = new System.Drawing.Point(408, 10);
            this.m_txtDeptName.Name = "m_txtDeptName";
            this.m_txtDeptName.Size = new System.Drawing.Size(144, 23);
            this.m_txtDeptName.TabIndex = 9;
            this.m_txtDeptName.Text = "所有员工";
            // 
            // m_tvwDept
            // 
            this.m_tvwDept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tvwDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tvwDept.ImageIndex = -1;
            this.m_tvwDept.Location = new System.Drawing.Point(408, 36);
            this.m_tvwDept.Name = "m_tvwDept";
            this.m_tvwDept.SelectedImageIndex = -1;
            this.m_tvwDept.Size = new System.Drawing.Size(184, 320);
            this.m_tvwDept.TabIndex = 11;
            this.m_tvwDept.Visible = false;
            this.m_tvwDept.DoubleClick += new System.EventHandler(this.m_tvwDept_DoubleClick);
            this.m_tvwDept.Leave += new System.EventHandler(this.m_tvwDept_Leave);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(332, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 23);
            this.label6.TabIndex = 12;
            this.label6.Text = "所属科室:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdSetDept
            // 
            this.m_cmdSetDept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSetDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdSetDept.Location = new System.Drawing.Point(552, 10);
            this.m_cmdSetDept.Name = "m_cmdSetDept";
            this.m_cmdSetDept.Size = new System.Drawing.Size(36, 23);
            this.m_cmdSetDept.TabIndex = 10;
            this.m_cmdSetDept.Text = ">>";
            this.m_cmdSetDept.Click += new System.EventHandler(this.m_cmdSetDept_Click);
            // 
            // frmUserList
            //   
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.ClientSize = new System.Drawing.Size(598, 427);
            this.Controls.Add(this.m_txtDeptName);
            this.Controls.Add(this.m_cmdAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_cmdDel);
            this.Controls.Add(this.m_cmdOk);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_cmdSetDept);
            this.Controls.Add(this.m_lvwSelectUser);
            this.Controls.Add(this.m_lvwAllUser);
            this.Controls.Add(this.m_tvwDept);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "选择员工";
            this.Load += new System.EventHandler(this.frmUserList_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void frmUserList_Load(object sender, System.EventArgs e)
		{
			// Clearing the chosen list after showing the cache leaves every cached employee
			// available and none chosen.
			m_mthShowAllUser();
			m_lvwSelectUser.Items.Clear();
		}

		/// <summary>
		/// Runs once, from the constructor. m_arrAllItems stays a non-null array when the hjalriria
		/// ID is empty, the service returns nothing, or the call throws, so m_mthShowAllUser can
		/// always run.
		/// </summary>
		private void m_mthLoadAllUser()
		{
            if (string.IsNullOrEmpty(m_strCurrentHjalririaID))
            {
                MessageBox.Show(" 医院ID错误，请联系管理员 ");
            }
            else
            {
                long lngRes=0;
                Inf_clsEmployeeManageSvc objService = null;
                try
                {
                    objService= ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                    
                    clsEmployee[] objReturn;				

                    // A positive result code with a non-null array counts as success; any other
                    // outcome leaves an empty cache.
                    lngRes = objService.m_lngGetAllEmp_Role(m_strCurrentHjalririaID , out objReturn);
                    if (lngRes> 0 && objReturn != null)
                    {
                        m_arrAllItems = new ListViewItem[objReturn.Length];
                        for (int i = 0; i < objReturn.Length; i++)
                        {
                            m_arrAllItems[i] = new ListViewItem(objReturn[i].m_strEmpNo);
                            m_arrAllItems[i].SubItems.Add(objReturn[i].m_strEmpName);
                            m_arrAllItems[i].ImageIndex = m_intAllUserImage;
                            m_arrAllItems[i].Tag = objReturn[i];
                        }
                    }
                    else
                    {	
                        m_arrAllItems = new ListViewItem[0];
                    }
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;

                    }
                }
            }
		}
		
		private void m_mthShowAllUser()
		{
			// Only the array is new; its elements are the same ListViewItem objects as the cache,
			// so an icon set to 1 while an item sat in the chosen list carries over and is reset
			// to 0 here.
			ListViewItem[] objItems=new ListViewItem[m_arrAllItems.Length];;
			m_arrAllItems.CopyTo(objItems,0);
			for(int i=0;i<objItems.Length;i++)
			{
				objItems[i].ImageIndex =0;
			}
			m_lvwAllUser.Items.Clear();
			m_lvwAllUser.Items.AddRange(objItems);
		}		
		/// <summary>
		/// The chosen list is cleared and the dialog runs modally; on OK, from m_cmdOk's
		/// DialogResult, the Tag of each chosen row is returned in list order, so OK with nothing
		/// chosen gives an empty array, and any other result gives null.
		/// </summary>
		public clsEmployee[] m_mthSelectUsers()
		{
			clsEmployee[] arrObjReturn;
			m_lvwSelectUser.Items.Clear();
			if (this.ShowDialog() == DialogResult.OK)
			{
				arrObjReturn=new clsEmployee[m_lvwSelectUser.Items.Count];
				for(int i=0;i<m_lvwSelectUser.Items.Count;i++)
				{
					arrObjReturn[i]= m_lvwSelectUser.Items[i].Tag as clsEmployee;
				}
			}
			else
			{
				arrObjReturn=null;
			}
			return arrObjReturn;
		}

		private void m_cmdAdd_Click(object sender, System.EventArgs e)
		{
			// Selected items are copied out first because removing them from the list shrinks
			// SelectedItems while it is being walked.
			ListViewItem[] arrItems=new ListViewItem[m_lvwAllUser.SelectedItems.Count];
			for(int i=0;i<m_lvwAllUser.SelectedItems.Count;i++)
			{
				arrItems[i]=m_lvwAllUser.SelectedItems[i];				
			}
			for(int i=0;i<arrItems.Length;i++)
			{
                ListViewItem objItem = arrItems[i];
				// The item leaves one ListView before joining the other, since WinForms does not
				// let one ListViewItem belong to two lists at once.
				m_lvwAllUser.Items.Remove(objItem);
				m_lvwSelectUser.Items.Add(objItem);
				objItem.ImageIndex =m_intSelectUserImage;
			}			
		}

		private void m_cmdDel_Click(object sender, System.EventArgs e)
		{
			// Mirrors the add handler: chosen rows go back to the available list with icon 0 and
			// are appended at its end, not at their former place.
			ListViewItem[] arrItems=new ListViewItem[m_lvwSelectUser.SelectedItems.Count];
			for(int i=0;i<m_lvwSelectUser.SelectedItems.Count;i++)
			{
				arrItems[i]=m_lvwSelectUser.SelectedItems[i];				
			}
			for(int i=0;i<arrItems.Length;i++)
			{
                ListViewItem objItem = arrItems[i];
				m_lvwSelectUser.Items.Remove(objItem);
				m_lvwAllUser.Items.Add(objItem);
				objItem.ImageIndex=m_intAllUserImage;
			}			
		}

		private void m_lvwAllUser_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click acts on the whole current selection, the same as the add button.
			m_cmdAdd_Click(null,null);
		}

		private void m_lvwSelectUser_DoubleClick(object sender, System.EventArgs e)
		{
			m_cmdDel_Click(null,null);
		}

		/// <summary>
		/// Rebuilds the available list from the service: all employees when objDept is null,
		/// otherwise those of that department. Employees already chosen are skipped by EmpID, so
		/// nobody appears in both lists; for example, if a department returns three employees and
		/// one is already chosen, two rows are added. The list is cleared first, so it stays empty
		/// when the call fails.
		/// </summary>
		private  void m_mthRefreshEmployeeList(clsDept objDept)
		{			
			clsEmployee[] arrObjReturn;
            long lngRes=0;
            Inf_clsEmployeeManageSvc objService = null;
			m_lvwAllUser.Items.Clear();
            if (string.IsNullOrEmpty(m_strCurrentHjalririaID))
            {
                MessageBox.Show(" 医院ID错误 ，请联系管理员 ");
            }
            else
            {
                try
                {
                    objService= ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                
                    if(objDept == null)
                    {
                        lngRes = objService.m_lngGetAllEmp_Role(m_strCurrentHjalririaID, out arrObjReturn);
                    }
                    else
                    {
                        lngRes = objService.m_lngGetEmpByDeptID(objDept.m_strDeptID, m_strCurrentHjalririaID, out arrObjReturn);
                    }
                    
                    if (lngRes > 0 && arrObjReturn != null)
                    {
                        // BeginUpdate and EndUpdate keep the list from repainting after each added
                        // row.
                        m_lvwAllUser.BeginUpdate();  
                        for (int i = 0; i < arrObjReturn.Length; i++)
                        {
                            if (m_blnIsSelected(arrObjReturn[i].m_strEmpID))
                                continue;
                            ListViewItem objItem = new ListViewItem(arrObjReturn[i].m_strEmpNo);
                            objItem.SubItems.Add(arrObjReturn[i].m_strEmpName);
                            objItem.Tag = arrObjReturn[i];
                            objItem.ImageIndex = m_intAllUserImage;
                            m_lvwAllUser.Items.Add(objItem);
                        }

                        m_lvwAllUser.EndUpdate();  
                    }
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }
            }           
		}
		
		/// <summary>
		/// Linear search of the chosen list by employee ID; every chosen row carries a clsEmployee
		/// Tag, set both by the cache loader and by the refresh.
		/// </summary>
		private bool m_blnIsSelected(string p_strEmpID)
		{
			foreach (ListViewItem objSel in m_lvwSelectUser.Items)
			{
				if (((clsEmployee)objSel.Tag).m_strEmpID == p_strEmpID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Opens the department picker and loads its nodes only while the tree is empty.
		/// </summary>
		private void m_cmdSetDept_Click(object sender, System.EventArgs e)
		{	
            if (string.IsNullOrEmpty (m_strCurrentHjalririaID) )
            {
                MessageBox.Show(" 医院ID错误 ，请联系管理员 ");
            }
            else
            {  
                // After a call that does not throw, the tree holds at least the leading
                // all-employees node, so departments are not requested again even when loading
                // failed; a thrown exception leaves the tree empty, and the next click tries
                // again.
                if (m_tvwDept.Nodes.Count <= 0)
                {
                    long lngRes=0;
                    Inf_clsDeptManageSvc objService = null;
                    try
                    {
                        objService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                   
                        clsDept[] objDepts;
                        lngRes = objService.m_lngGetAllDept_Role(m_strCurrentHjalririaID,out objDepts);
                        if (lngRes > 0)
                        {
                            TreeNode[] objNode = new clsTreeStruct(objDepts).m_mthGetRootNode();
                            m_tvwDept.Nodes.Clear();
                            m_tvwDept.Nodes.AddRange(objNode);                         
                        }
                        else
                        {
                            ToMessage("加载部门列表失败!");
                        }										
                        // This untagged node at index 0 stands for all employees; the double-click
                        // handler recognises it by its null Tag.
                        TreeNode objNode2 = new TreeNode("所有员工");
                        m_tvwDept.Nodes.Insert(0, objNode2);
                        m_tvwDept.SelectedNode = objNode2;
						
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件clsDeptManageSvc)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objService != null)
                        {
                            objService = null;
                        }
                    }										
                }				
                // The tree starts hidden and lies over the lists; focus moves to it so that its
                // Leave event can hide it again.
                m_tvwDept.Visible=true;
                m_tvwDept.BringToFront();
                m_tvwDept.Focus();
            }
			
		}

		/// <summary>
		/// A node with no Tag clears the department filter, and a tagged node filters by its
		/// clsDept. The name goes to m_txtDeptName and the clsDept, or null, to that box's Tag, and
		/// then the available list is reloaded. The tree is hidden even when no node was selected.
		/// </summary>
		private void m_tvwDept_DoubleClick(object sender, System.EventArgs e)
		{			
			if(m_tvwDept.SelectedNode != null)
			{
				clsDept objDept=null;				
				if(m_tvwDept.SelectedNode.Tag == null)
				{
					objDept=null;
					this.m_txtDeptName.Text= m_tvwDept.SelectedNode.Text;
					m_txtDeptName.Tag=objDept;
				}
				else
				{
					objDept =m_tvwDept.SelectedNode.Tag as clsDept;
					this.m_txtDeptName.Text = objDept.m_strDeptName;
					m_txtDeptName.Tag=objDept;
				}                

				m_mthRefreshEmployeeList(objDept);
			}
			this.m_tvwDept.Visible = false;
		}

		private void m_tvwDept_Leave(object sender, System.EventArgs e)
		{
			// Moving focus anywhere outside the tree closes it without changing the filter.
			this.m_tvwDept.Visible =false;
		}		
	}
}
