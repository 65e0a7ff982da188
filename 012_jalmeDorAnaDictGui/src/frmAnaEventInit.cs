/*
 * Runs a dockable editor for event definitions. A category tree on the left has two fixed root
 * nodes, "未分类" and "术中事件分类", which carry no Tag, plus category nodes loaded by the domain object.
 * A list view on the right shows the events of the selected node. The editor panel below edits the
 * clicked event's name, large and small image and trigger event. Reads and writes go through
 * m_objDomain, clsCtl_AnaEvent and the clsEventDomain singleton, whose cache is reset after each
 * write. Selection state is passed between handlers through fields: m_objEventArg and
 * m_objListItem for delete, m_tndSelectedNode for refreshes, and m_strDragFrom with
 * m_lviSelectedItems from ItemDrag to DragDrop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ana.Control.Docking;
using PinkieControls;

namespace jalmeDor.Ana.Dict.Gui
{
	/// <summary>
	/// frmAnaEventInit 的摘要说明。
	/// </summary>
	public class frmAnaEventInit :DockContent
	{
		//事件图片（包括large和small）数据
		clsImage[] m_objImageArr = null;
		//业务控制层
		clsCtl_AnaEventInit m_objDomain;
		/// <summary>
		/// Holds the clsImage of the last single list selection and is set by the list click
		/// handler.
		/// </summary>
		clsImage m_objImage = null;
		//模块号
		private const string c_strModuleID = "AnaEventDefine";
		//是否只读权限
		private bool m_blnReadOnly = false;
		//判断拖动的时机哪个控件
		private string m_strDragFrom = null;
		//被拖拽的列表项
		private ListViewItem[] m_lviSelectedItems = null;
		//是否有替换大图
		private bool m_blnIsLargeIconChanged = false;
		//是否替换小图
		private bool m_blnIsSamllIconChanged = false;
		//当前选中节点
		private TreeNode m_tndSelectedNode = new TreeNode();
		//是否事件采用图片
		private bool m_blnIsEventUseImage 
		{
			// Reads the setting again on every access. The list-building loops call it once per
			// row.
			get
			{
				//是否采用图片设置
				string strUseEventImage = clsGlobalParameterSettingTool.s_strGetSysSettingValue("6202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				// A setting of "1" gives false and hides the image controls. Any other value,
				// including an empty or missing one, gives true.
				return ((strUseEventImage != "1") ? true : false);
			}
		}

		internal ButtonXP m_cmdAddEvent;
		private Form m_frmParent=null;
		private System.DateTime m_dtmOperateTime;		//记录操作时间
		/// <summary>
		/// Set only by the clsAnaPublicInfo constructor. When it is non-null,
		/// m_mthInitAnaEventContent uses it in preference to m_objEventArg.
		/// </summary>
		private clsAnaPublicInfo m_objAnaPublicInfo=null;				//新增项目时,接收添加按钮属性值的InValue
		private System.DateTime m_dtmServerTime;

		//打开麻醉记录单日期。
		private DateTime m_dtmOpenDate;

		//病人基本信息
		private clsGlobalPatientBaseInfo_VO m_objPatient=null;

		/// <summary>
		/// The event that delete acts on. It comes from the five-argument constructor or from a
		/// list click, and m_mthClearInput sets it back to null.
		/// </summary>
		private clsAnaEventInfo m_objEventArg=null;
		/// <summary>
		/// The list row that a successful delete removes from the view.
		/// </summary>
		private ListViewItem m_objListItem=null;
        private OpenFileDialog objDlg;
        private OpenFileDialog objDlg2;
        internal ListView m_lsvImageList;
        private ImageList m_imgPic;
        internal ButtonXP m_cmdOK;
        internal ButtonXP m_cmdSelect;
        internal PictureBox m_picImage;
        internal PictureBox m_picImage2;
        internal TextBox m_txtImageDesc;
        private Label lblImageDesc;
        internal ButtonXP m_cmdDelete;
        internal ButtonXP m_cmdSelect2;
        private TreeView m_trvEventType;
        private ContextMenu m_cMenuTree;
        private MenuItem m_menuAdd;
        private MenuItem m_menuEdit;
        private MenuItem m_menuDel;
        private MenuItem menuItem4;
        private ComboBox m_cboEventType;
        private Label label1;
        private CheckBox m_chkIsMust;
        private MenuItem menuItem1;
		/// <summary>
		/// The category node painted red as the common one. Only one node is red at a time, because
		/// the menu handler repaints the previous node black first.
		/// </summary>
		internal TreeNode m_tnCommonTypeNode=null;	//记录常用节点
        private MenuItem menuItem_Common;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        internal ButtonXP btnClose;
		private System.ComponentModel.IContainer components = null;

		#region 初始化界面

		/// <summary>
		/// With this constructor the domain object gets no parent form, and m_dtmOpenDate keeps its
		/// default value.
		/// </summary>
		public frmAnaEventInit()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			m_objDomain = new clsCtl_AnaEventInit(this);
		}

		public frmAnaEventInit(Form frmParent,System.DateTime p_dtmOpenDate)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_objDomain=new clsCtl_AnaEventInit(this,frmParent);
			m_dtmOpenDate=p_dtmOpenDate;
		}

		/// <summary>
		/// Also records the server time, the parent form and the patient. m_dtmServerTime is set
		/// only here.
		/// </summary>
		public frmAnaEventInit(Form frmParent,clsGlobalPatientBaseInfo_VO p_objPatient,System.DateTime p_dtmOpenDate)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_objDomain=new clsCtl_AnaEventInit(this,frmParent);
			clsGetCurrentTime m_objCurrentTime=new clsGetCurrentTime();
			m_objCurrentTime.m_dtmDateTimeNow();
			m_dtmServerTime=m_objCurrentTime.m_dtmDateTimeNow();
			m_frmParent=frmParent;
			m_objPatient=p_objPatient;
			m_dtmOpenDate=p_dtmOpenDate;
		}

		public frmAnaEventInit(Form frmParent, clsAnaPublicInfo objAnaPublicInfo,System.DateTime p_dtmOpenDate)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_objDomain=new clsCtl_AnaEventInit(this,frmParent);

			m_objAnaPublicInfo = objAnaPublicInfo;
			//打开麻醉记录单日期。
			m_dtmOpenDate=p_dtmOpenDate;
		}

		/// <summary>
		/// p_objRecord must be non-null because its operate time is read at once. The record
		/// becomes m_objEventArg and is then passed to m_objDomain.m_mthInitFormContent when the
		/// form loads.
		/// </summary>
		public frmAnaEventInit(Form frmParent,clsAnaEventInfo p_objRecord,clsGlobalPatientBaseInfo_VO p_objPatient,enmRecordType p_enmRecordType,System.DateTime p_dtmOpenDate)
		{
			InitializeComponent();
			m_objDomain=new clsCtl_AnaEventInit(this,frmParent);
			m_dtmOperateTime=p_objRecord.m_DtmOperateTime;
			m_frmParent=frmParent;
			m_objEventArg=p_objRecord;
			m_objPatient=p_objPatient;
			//打开麻醉记录单日期。
			m_dtmOpenDate=p_dtmOpenDate;
		}
		
		#endregion
		#region 清理HIS中录入框

		/// <summary>
		/// Clears the selection state, so delete returns early until the next list click. Button
		/// states are left to the callers.
		/// </summary>
		private void m_mthClearInput()
		{
			m_objEventArg=null;
			m_objListItem=null;
			objDlg=null;
			objDlg2=null;
			m_picImage.Image = null;
			m_picImage2.Image = null;
			m_txtImageDesc.Text="";
		}

		#endregion
		#region 根据选择的节点获取列表
		private long m_lngGetAllImaageItemByNode(TreeNode p_tndNode, ref clsImage[] p_objImageArr)
		{
			return m_objDomain.m_lngGetAllImaageItemByNodeDomain(p_tndNode, ref p_objImageArr);
		}

		#endregion

		#region 初始化界面

		/// <summary>
		/// Called once from Load, after the tree roots exist.
		/// </summary>
		private void m_InitForm()
		{
			if (!m_blnIsEventUseImage)
			{
				m_cmdSelect.Visible = false;
				m_picImage.Visible = false;
				m_cmdSelect2.Visible = false;
				m_picImage2.Visible = false;

				m_lsvImageList.View = View.Details;
				// The item Text is overwritten with the description, so the first column, titled
				// ID and 0 wide, holds the name. Columns 2 to 4 show name, pinyin and a hidden
				// wubi code.
				m_lsvImageList.Columns.AddRange(new ColumnHeader[] {
                	(new ColumnHeader() { Name = "colName", Text = "ID", Width = 0 }),
                	(new ColumnHeader() { Name = "colName", Text = "事件名称", Width = 160 }),
                	(new ColumnHeader() { Name = "colPyCode", Text = "拼音码", Width = 80 }),
                	(new ColumnHeader() { Name = "colWbCode", Text = "五笔码", Width = 0 })});
			}

			m_lsvImageList.Items.Clear();
			m_mthInitImageListView();
			// Must run before m_mthClearInput, which sets m_objEventArg to null.
			m_mthInitAnaEventContent();
			m_mthClearInput();

			m_picImage.Image = null; 
			m_picImage2.Image = null; 
			m_txtImageDesc.Text = ""; 
			m_txtImageDesc.ReadOnly = true;
			// The editing buttons stay disabled until a list item is clicked.
			m_cmdOK.Enabled = false;
			m_cmdDelete.Enabled = false;
			m_cmdSelect.Enabled = false;
			m_cmdSelect2.Enabled = false;
		}

		/// <summary>
		/// Loads every event from the clsEventDomain singleton, whatever tree node is selected. It
		/// adds each image to m_imgPic in the same order as the rows, so item.ImageIndex = i points
		/// to that row's picture.
		/// </summary>
		private void m_mthInitImageListView()
		{
			m_lsvImageList.Items.Clear();
			m_imgPic.Images.Clear();

			//取得图片数据
			clsEventDomain.GetInstance().m_mthGetAllEventImage(ref m_objImageArr);

			clsCtl_AnaEvent objCtl_AnaEvent = new clsCtl_AnaEvent();
			ListViewItem item;
			if (m_objImageArr != null)
			{
				clsCreateChinaCode objComputeCode = new clsCreateChinaCode();
				for (int i = 0; i < m_objImageArr.Length; i++)
				{
					clsImage objImage=m_objImageArr[i];
					// The pinyin and wubi codes are computed from the description and stored back
					// on the shared clsImage.
					objImage.m_strPyCode=objComputeCode.m_strCreateChinaPinyinCode(objImage.strImageDesc);
					objImage.m_strWbCode=objComputeCode.m_strCreateChinaWubiCode(objImage.strImageDesc);

					// The image is added in both modes here, which keeps image index i aligned
					// with row i.
					m_imgPic.Images.Add(objCtl_AnaEvent.m_mthConvertByte2Image(m_objImageArr[i].bteimage_B));
					if (m_blnIsEventUseImage)
					{
						item = new ListViewItem(objImage.strImageID);
						item.Text = objImage.strImageDesc;
						item.Tag = objImage;
						item.ImageIndex = i;
					}
					else
					{
						item = new ListViewItem(objImage.strImageID);
						item.Text = objImage.strImageDesc;
						item.SubItems.Add(objImage.strImageDesc);
						item.SubItems.Add(objImage.m_strPyCode);
						item.SubItems.Add(objImage.m_strWbCode);
						item.Tag = objImage;
					}
					
					m_lsvImageList.LargeImageList = m_imgPic;
					m_lsvImageList.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Does nothing when neither value was supplied by a constructor.
		/// </summary>
		private void m_mthInitAnaEventContent()
		{
			//判断初始化
			if (m_objAnaPublicInfo != null) //从麻醉记录单添加的事件,设置当前事件信息.
			{
				m_objDomain.m_mthInitFormContent(m_objAnaPublicInfo);
			}
			else if (m_objEventArg != null )
			{
				m_objDomain.m_mthInitFormContent(m_objEventArg);
			}
		}

		#endregion

		#region 选择大小图标

		private void m_cmdSelect_Click(object sender, System.EventArgs e)
		{
			// Clearing the name means the user must type it again before 修改 passes its empty-name
			// check.
			m_txtImageDesc.Text="";
			//选择所有文件
			objDlg = new OpenFileDialog();
			objDlg.Title = "请选择大图标";
			objDlg.InitialDirectory = @"d:\符号";
			objDlg.CheckFileExists = true;
			objDlg.CheckPathExists = true;
			objDlg.AddExtension = true;
			objDlg.Filter = "所有文件 (*.*)|*.*";
			if (objDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A file that is not a readable image throws, and the full exception text is
					// shown in a message box. The change flag is set only after the image loads.
					System.Drawing.Image tempImgLarge = new System.Drawing.Bitmap(objDlg.FileName);
					//显示图标
					m_picImage.Image = tempImgLarge;

					//已经替换新的图像
					m_blnIsLargeIconChanged = true;
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
		}

		private void m_cmdSelect2_Click(object sender, System.EventArgs e)
		{
			// Clears the name for the same reason as the large-icon handler does.
			m_txtImageDesc.Text="";
			//选择所有文件
			objDlg2 = new OpenFileDialog();
			objDlg2.Title = "请选择小图标...";
			objDlg2.InitialDirectory = @"d:\符号";
			objDlg2.CheckFileExists = true;
			objDlg2.CheckPathExists = true;
			objDlg2.AddExtension = true;
			objDlg2.Filter = "所有文件 (*.*)|*.*";
			
			if (objDlg2.ShowDialog() == DialogResult.OK)
			{
				try
				{
					//现在选择的文件中的小图标
					System.Drawing.Image tempImgSmall = new System.Drawing.Bitmap(objDlg2.FileName);
					//显示图标
					m_picImage2.Image = tempImgSmall;
					//是否替换小图
					m_blnIsSamllIconChanged = true;
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
		}

		#endregion

		#region 添加事件
		/// <summary>
		/// Adds the form's m_dtmOpenDate to the domain call.
		/// </summary>
		private long m_lngAddEvent2DB(clsAnaEventInfo p_objEventInfo,clsGlobalPatientBaseInfo_VO p_objPatient)
		{
			//功能：    更新记录数据库
			long lngRes=m_objDomain.m_lngAddEvent2DB(p_objEventInfo,p_objPatient,m_dtmOpenDate);
			return lngRes;
		}

		/// <summary>
		/// Does nothing without a selected row. With read-only rights it only shows a message, and
		/// an empty trimmed name stops it with a prompt.
		/// </summary>
		private void m_cmdOK_Click(object sender, System.EventArgs e)
		{
			if (m_lsvImageList.SelectedItems.Count == 0)
				return;

			if (m_blnReadOnly)
			{
				MessageBox.Show("你的权限为只读！");
			}
			else if (m_txtImageDesc.Text.Trim()=="")
			{
				MessageBox.Show("请指定事件名称!");
				return;
			}
			else
			{
				clsImage objImage=(clsImage )m_lsvImageList.SelectedItems[0].Tag;
				// Editing is done by adding the event again from the form values and then deleting
				// the selected event. The delete runs only when the add returned a non-negative result.
				long lngRes;
				//创建新的事件
				string strEvents_Type;
				// The category is empty under "未分类". Otherwise the event keeps its own current
				// category ID, not the selected node's. SelectedNode is non-null because Load
				// selects the first root.
				if (m_trvEventType.SelectedNode.Text=="未分类")
				{
					strEvents_Type="";
				}
				else
				{
					strEvents_Type=objImage.strEvent_TypeID;
				}

				//获取自定义事件ID
				string strCustomEventID="";
				// The "无" row inserted in Load has an empty ID, so choosing it stores "".
				if(m_cboEventType.SelectedValue!=null)
				{
					strCustomEventID=m_cboEventType.SelectedValue.ToString();
				}
				//获取是否必须
				int intIsMust=0;
				if(m_chkIsMust.Checked==true)
				{
					intIsMust=1;
				}

				clsCtl_AnaEvent objCtl_AnaEvent = new clsCtl_AnaEvent();
				// Saves whatever the picture boxes hold, either the loaded event images or files
				// just chosen.
				lngRes=objCtl_AnaEvent.m_lngAddNewEvent(m_txtImageDesc.Text,m_picImage.Image,m_picImage2.Image,strEvents_Type,strCustomEventID,intIsMust);
				if(lngRes<0)
				{
					MessageBox.Show("更新数据库失败！");
					return ;
				}						
				lngRes=m_objDomain.m_lngDeleteEvent(objImage.strImageID);
				if(lngRes<0)
				{
					MessageBox.Show("更新数据库失败！");
					return ;
				}
				// Drops the singleton's cached data so the reload reads the new records.
				clsEventDomain.GetInstance().m_mthReset();
				m_mthClearInput();
				m_trvEventType.SelectedNode=m_trvEventType.SelectedNode;
				// Reloads the node's list because the edited row now refers to a deleted record.
				m_mthRefreshListView(m_trvEventType.SelectedNode);
				MessageBox.Show("修改成功！");
				return;
			}
		}

		#endregion

		#region 修改事件

		/// <summary>
		/// Zero selected rows, or more than one, clears and locks the editor. MultiSelect is false
		/// in the designer.
		/// </summary>
		private void m_lsvImageList_Click(object sender, System.EventArgs e)
		{
			if (m_lsvImageList.SelectedItems.Count <= 0 || m_lsvImageList.SelectedItems.Count>1)
			{
				m_picImage.Image = null;
				m_picImage2.Image = null;
				m_txtImageDesc.Text = "";
				m_txtImageDesc.ReadOnly = true;
				m_cmdOK.Enabled = false;
				m_cmdDelete.Enabled = false;
				m_cmdSelect.Enabled = false;
				m_cmdSelect2.Enabled = false;
			}
			else
			{
				clsImage objCurrentImage=(clsImage)m_lsvImageList.SelectedItems[0].Tag;
				if (objCurrentImage==null)
					return;

				m_txtImageDesc.Text = objCurrentImage.strImageDesc;
				m_txtImageDesc.ReadOnly = false;
				//获取自定义事件ID
				m_cboEventType.SelectedValue=objCurrentImage.m_strCustomEventID;
				//获取是否必须
				if(objCurrentImage.m_intIsMust==1)
				{
					m_chkIsMust.Checked=true;
				}
				else
				{
					m_chkIsMust.Checked=false;
				}
				m_picImage.Image = objCurrentImage.imgImage;
				m_picImage2.Image = objCurrentImage.imgImage_S;
				m_cmdOK.Enabled = true;
				m_cmdDelete.Enabled = true;
				m_cmdSelect.Enabled = true;
				m_cmdSelect2.Enabled = true;

				//保存现在选定的记录
				m_objImage = objCurrentImage;
				// Reuses a record supplied by the constructor when there is one. Only the ID, name
				// and symbol are overwritten, so its other fields are kept.
				if (m_objEventArg == null)
				{
					m_objEventArg=new clsAnaEventInfo();
					m_objEventArg.m_strImageID=objCurrentImage.strImageID;
					m_objEventArg.m_strImageDesc=objCurrentImage.strImageDesc;
					m_objEventArg.m_imgEventSymbol=objCurrentImage.imgImage;
				}
				else
				{
					m_objEventArg.m_strImageID=objCurrentImage.strImageID;
					m_objEventArg.m_strImageDesc=objCurrentImage.strImageDesc;
					m_objEventArg.m_imgEventSymbol = objCurrentImage.imgImage;
				}
				m_objListItem=(ListViewItem)m_lsvImageList.SelectedItems[0];
			}
		}
		#endregion
        #region 事件加载

        //窗体加载，初始化Icon和图片
		private void frmAnaImageManage_Load(object sender, System.EventArgs e)
		{
			//焦点在最上边的节点
            TreeNode parentNode=null;   
			// The roots are created without a Tag. Other handlers recognise them by text together
			// with a null Tag.
			parentNode=m_trvEventType.Nodes.Add("未分类");
			TreeNode nodeFirst=parentNode;
			m_tndSelectedNode=parentNode;

			parentNode=m_trvEventType.Nodes.Add("术中事件分类");
			// The domain fills in the category nodes under the second root.
			m_objDomain.m_mthGetAllEventType(parentNode);
			this.m_InitForm();
			// Selecting the first root raises AfterSelect, which fills the list with unclassified
			// events.
			this.m_trvEventType.SelectedNode = nodeFirst;

			//绑定自定义事件下拉列表
			DataTable  dtbCustomInfo=clsAnaBaseInfo.M_dtCustomInfo;
			// The row is inserted directly into the table that M_dtCustomInfo returns. This method
			// makes no copy.
			DataRow dtrEvent=dtbCustomInfo.NewRow();
			dtrEvent["event_id_chr"]="";
			dtrEvent["eventname"]="无";
			dtbCustomInfo.Rows.InsertAt(dtrEvent,0);

			// The members are set before DataSource so that the binding uses them.
			m_cboEventType.ValueMember="event_id_chr";
			m_cboEventType.DisplayMember="eventname";
			m_cboEventType.DataSource=dtbCustomInfo;
		}
		#endregion

		#region 退出，和删除事件

		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Returns silently when read-only, when nothing was clicked, when the user answers No, or
		/// when the domain result is zero or negative.
		/// </summary>
		private void m_cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (m_blnReadOnly ) 
				return ;
			if (m_objEventArg == null)
			{
				return ;
			}
			if (MessageBox.Show(this,"您确认要删除该事件吗?","删除事件",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
				return ;

			long lngRes = m_objDomain.m_lngDeleteAnaEventImage(m_objEventArg.m_strImageID);
			if(lngRes <= 0)
				return ;

			// Any error while removing the list row is ignored, and the input is cleared either
			// way.
			clsEventDomain.GetInstance().m_mthReset();
			try
			{
				m_lsvImageList.Items.Remove(m_objListItem);
				m_objListItem = null;
			}
			catch (Exception )
			{}

			m_mthClearInput();
		}
		#endregion

        #region 树形菜单的操作

        //添加树形菜单中的节点
		private void m_menuAdd_Click(object sender, System.EventArgs e)
		{
			// Nothing can be added under "未分类". Under "术中事件分类" the parent ID is "1". Under a
			// category node, the parent is that node's type ID, or "" if it has no Tag.
			if (m_trvEventType.SelectedNode == null) 
				return;

			//未分类的节点不可以建立父类节点
			if (m_trvEventType.SelectedNode.Text != "未分类")
			{
				//保存父类节点编号
				if (m_trvEventType.SelectedNode.Text=="术中事件分类")
				{
					//父节点编号
					string strPID="1";
					//新的节点编号
					string strID="";
					// The node is added only when the domain reports success and returns the new
					// ID through strID. BeginEdit then lets the user rename it, and AfterLabelEdit
					// saves the new name.
					if(m_objDomain.m_lngAddEventType(strPID,"新建立分类",ref strID)>0)
					{
						TreeNode trnNewNode=m_trvEventType.SelectedNode.Nodes.Add("新建立分类");
						clsEventTypeInfo objEventInfo=new clsEventTypeInfo();
						objEventInfo.m_strEventTypeID=strID;
						objEventInfo.m_strEventTypePID=strPID;
						objEventInfo.m_strEventTypeName="新建立分类";
						trnNewNode.Tag=objEventInfo;
						m_trvEventType.SelectedNode = trnNewNode;
						trnNewNode.BeginEdit();
					}
				}
				else
				{
					//保存父类节点编号
					string strPID=m_trvEventType.SelectedNode.Tag==null?"":((clsEventTypeInfo)m_trvEventType.SelectedNode.Tag).m_strEventTypeID;
					string strID="";
					if(m_objDomain.m_lngAddEventType(strPID,"新建立分类",ref strID)>0)
					{
						TreeNode trnNewNode=m_trvEventType.SelectedNode.Nodes.Add("新建立分类");
						clsEventTypeInfo objEventInfo=new clsEventTypeInfo();
						objEventInfo.m_strEventTypeID=strID;
						objEventInfo.m_strEventTypePID=strPID;
						objEventInfo.m_strEventTypeName="新建立分类";
						trnNewNode.Tag=objEventInfo;
						m_trvEventType.SelectedNode = trnNewNode;
						trnNewNode.BeginEdit();
					}
				}
			}
		}

		private void m_menuEdit_Click(object sender, System.EventArgs e)
		{
			// Both roots are refused by their text. Any other node's label opens for editing.
			if (m_trvEventType.SelectedNode == null) 
				return;

			//未分类的节点不可以编辑
			if (m_trvEventType.SelectedNode.Text != "未分类" && m_trvEventType.SelectedNode.Text!="术中事件分类")
			{
				m_trvEventType.SelectedNode.BeginEdit();
			}
		}

		private void m_menuDel_Click(object sender, System.EventArgs e)
		{
			if (m_trvEventType.SelectedNode == null) 
				return;

			//未分类的节点不可以删除
			if (m_trvEventType.SelectedNode.Text != "未分类" && m_trvEventType.SelectedNode.Text!="术中事件分类")
			{
				// Only leaf categories can be deleted, so a node with children is refused.
				if (m_trvEventType.SelectedNode.Nodes.Count > 0)
					MessageBox.Show("分类【"+ m_trvEventType.SelectedNode.Text +"】下还有分类不可删除!","JalmeDor");
				else
				{
					//取得事件类别
					clsEventTypeInfo objType=(clsEventTypeInfo)m_trvEventType.SelectedNode.Tag;
					//更新数据库
					if(m_objDomain.m_lngUpdateDBAfterDelDomain(objType.m_strEventTypeID)<0)
					{
						MessageBox.Show("更新数据库失败！");
						return;
					}
					if (m_objDomain.m_lngDelAnaEnentType(objType.m_strEventTypeID)>0)
						m_trvEventType.SelectedNode.Remove();							
				}
			}
		}

		private void m_trvEventType_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			//名称未修改
			if (e.Label == null)
			{
				return;
			}
			clsEventTypeInfo objType=(clsEventTypeInfo)e.Node.Tag;
			// Saves the new name under the same parent. If this fails, CancelEdit puts the old
			// label back.
			if(m_objDomain.m_lngEditEventType(objType.m_strEventTypeID,e.Label,objType.m_strEventTypePID)>0)
			{
				objType.m_strEventTypeName=e.Label;
				e.Node.Tag=objType;
			}
			else
			{
				e.CancelEdit=true;
			}
		}
		#endregion

		#region 拖拽
		private void m_trvEventType_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Both the list and the tree send ItemDrag here. For the list, the selected rows are
			// copied into m_lviSelectedItems for DragDrop.
			if (sender is ListView)
			{
				m_strDragFrom = "ListView";

				int i = ((ListView)sender).SelectedItems.Count;
				m_lviSelectedItems = new ListViewItem[i];
				for (int j = 0; j < i; j ++)
					m_lviSelectedItems[j] = ((ListView)sender).SelectedItems[j];
			}
			if (sender is TreeView)
				m_strDragFrom = "TreeView";
			m_trvEventType.DoDragDrop(e.Item, DragDropEffects.Move);
		}

		private void m_trvEventType_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Drag coordinates are screen points, so they are converted to tree coordinates before
			// the hit test. The node under the pointer becomes SelectedNode and serves as the drop
			// target.
			Point pt = new Point(e.X, e.Y);
			pt = this.m_trvEventType.PointToClient(pt);
			// Changing SelectedNode raises AfterSelect, which reloads the list during the drag.
			// DragDrop therefore works from the row snapshot, whose Tags keep their clsImage
			// objects.
			this.m_trvEventType.SelectedNode = this.m_trvEventType.GetNodeAt(pt);
			e.Effect = DragDropEffects.Move;
		}

		private void m_trvEventType_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The snapshot is cleared before the loop. A drop onto "未分类" sets the category to "".
			// A drop onto a category moves only events whose type ID differs from that category's.
			if (m_strDragFrom == "ListView")
			{
				if (m_lviSelectedItems.Length == 0)
					return;
				ListViewItem[] lviSelectedItems = m_lviSelectedItems;
				m_lviSelectedItems = null;
				for (int intTemp = 0; intTemp < lviSelectedItems.Length; intTemp++)
				{
					ListViewItem objSelItem = lviSelectedItems[intTemp];
					clsImage objImage = (clsImage)objSelItem.Tag;
					if (m_trvEventType.SelectedNode != null)
					{
						if (m_trvEventType.SelectedNode.Text == "未分类" )
						{
							if(m_mthRefreshDB(objImage.strImageID,"")<0)
							{
								// The first failure stops the loop, so later rows are not moved.
								// The list is then reloaded for the node recorded before the drag.
								MessageBox.Show("更新数据库失败！");
								m_trvEventType.SelectedNode=m_tndSelectedNode;
								m_mthRefreshListView(m_trvEventType.SelectedNode);
								return;
							}
						}
						else if (((clsEventTypeInfo)m_trvEventType.SelectedNode.Tag).m_strEventTypeID != objImage.strEvent_TypeID)
						{
							clsEventTypeInfo objType=new clsEventTypeInfo();
							objType.m_strEventTypeID=((clsEventTypeInfo)m_trvEventType.SelectedNode.Tag).m_strEventTypeID;
							if(m_mthRefreshDB(objImage.strImageID,objType.m_strEventTypeID)<0)
							{
								MessageBox.Show("更新数据库失败！");
								m_trvEventType.SelectedNode=m_tndSelectedNode;
								m_mthRefreshListView(m_trvEventType.SelectedNode);
								return;
							}
						}
					}
				}
				m_trvEventType.SelectedNode=m_tndSelectedNode;
				m_mthRefreshListView(m_trvEventType.SelectedNode);
			}
			else
			{
				//移动某个节点
				string[] formats = e.Data.GetFormats();
				// Uses the last data format reported by the drag data and continues only when that
				// data is a TreeNode.
				object trssource = e.Data.GetData(formats[formats.Length-1]);
                if (trssource is TreeNode)
				{
					TreeNode tempSplanNode=(TreeNode)trssource;
					if (this.m_trvEventType.SelectedNode == null || tempSplanNode.Tag == null)
						return;
					// For example, dragging A onto its grandchild C in A > B > C is refused,
					// because the check finds C among A's descendants.
					if (!m_blnCheckTreeNodeDrag(tempSplanNode,this.m_trvEventType.SelectedNode))
					{
						clsEventTypeInfo frommateID=(clsEventTypeInfo)tempSplanNode.Tag;
						clsEventTypeInfo tomateID=(clsEventTypeInfo)this.m_trvEventType.SelectedNode.Tag;
						//移到(术中事件分类)下			//判断源节点T_ID和目标节点T_ID
						if (tomateID==null && m_trvEventType.SelectedNode.Text=="术中事件分类")
						{
							if(m_objDomain.m_lngEditEventType(frommateID.m_strEventTypeID,frommateID.m_strEventTypeName,"")>0)
							{
								// The node is moved in the tree only after the database accepted
								// the new parent.
								tempSplanNode.Remove();
								this.m_trvEventType.SelectedNode.Nodes.Add(tempSplanNode);
							}
						}
						else if (tomateID!=null)
						{
							if(m_objDomain.m_lngEditEventType(frommateID.m_strEventTypeID,frommateID.m_strEventTypeName,tomateID.m_strEventTypeID)>0)
							{
								tempSplanNode.Remove();
								this.m_trvEventType.SelectedNode.Nodes.Add(tempSplanNode);								
								m_tndSelectedNode=m_trvEventType.SelectedNode;
								m_mthRefreshListView(m_tndSelectedNode);
							}
						}
					}
				}
			}
			// Runs for both branches, so the list branch reloads twice.
			m_tndSelectedNode=m_trvEventType.SelectedNode;
			m_mthRefreshListView(m_tndSelectedNode);
		}

		//窗体刷新事件
		private void m_mthRefreshListView(TreeNode p_tndNode)
		{
			// Every refresh path goes through this method.
			m_mthUpdateListView(p_tndNode);
		}

		//刷新事件信息
		private void m_mthUpdateListView(TreeNode p_tndNode)
		{
			// The array starts empty so its Length can be read even when the domain adds no
			// entries. The length is read before the result check.
			int intCount = 0;
			clsImage[] objImageArr = new clsImage[intCount];
            //根据不同的节点判断,
			long lngRes;
			int len=0;
			// The helpers for both roots always return 1, so only the per-node read can report a
			// failure.
			if (p_tndNode.Text == "未分类" && p_tndNode.Tag==null)
			{
				//根据节点的得到响应的编号
				lngRes = m_lngGetAllUnclassifiedEvent(ref objImageArr);
				len = objImageArr.Length;
				if(lngRes<0)
				{
					MessageBox.Show("读取数据库失败！");
					return;
				}
			}
			else if (p_tndNode.Text == "术中事件分类" && p_tndNode.Tag==null)
			{
				lngRes = m_lngGetAllClassifiedEvent(ref objImageArr);
				len = objImageArr.Length;
				if(lngRes<0)
				{
					MessageBox.Show("读取数据库失败！");
					return;
				}
			}
			else
			{
				lngRes = m_lngGetAllImaageItemByNode(p_tndNode, ref objImageArr);
				len = objImageArr.Length;
				if(lngRes<0)
				{
					MessageBox.Show("读取数据库失败！");
					return;
				}
			}
			m_lsvImageList.Items.Clear();
			m_imgPic.Images.Clear();
			ListViewItem item;
			clsCtl_AnaEvent objCtl_AnaEvent=new clsCtl_AnaEvent();
			if (len > 0)
			{
				clsCreateChinaCode objComputeCode=new clsCreateChinaCode();
				for (int i = 0; i < len; i ++)
				{
					clsImage objImage=objImageArr[i];
					objImage.m_strPyCode=objComputeCode.m_strCreateChinaPinyinCode(objImage.strImageDesc);
					objImage.m_strWbCode=objComputeCode.m_strCreateChinaWubiCode(objImage.strImageDesc);
					if (m_blnIsEventUseImage)
					{
						item = new ListViewItem(objImage.strImageID);
						// The image is added only in image mode, which keeps index i matched to
						// row i.
						m_imgPic.Images.Add(objCtl_AnaEvent.m_mthConvertByte2Image(objImage.bteimage_B));
						item.Text = objImage.strImageDesc;
						item.Tag = objImage;
						item.ImageIndex = i;
					}
					else
					{
						item = new ListViewItem(objImage.strImageID);
						item.Text = objImage.strImageDesc;
						item.SubItems.Add(objImage.strImageDesc);
						item.SubItems.Add(objImage.m_strPyCode);
						item.SubItems.Add(objImage.m_strWbCode);
						item.Tag = objImage;
					}

					m_lsvImageList.LargeImageList = m_imgPic;
					// Rows whose type ID equals the node's own ID are drawn blue. Any other rows
					// keep the default colour.
					if (p_tndNode.Tag!=null && ((clsEventTypeInfo)p_tndNode.Tag).m_strEventTypeID == objImageArr[i].strEvent_TypeID)
						item.ForeColor=System.Drawing.Color.Blue;
                    m_lsvImageList.Items.Add(item);
				}
			}

		}

		//取得已经分类事件
		private long m_lngGetAllClassifiedEvent(ref clsImage[] objOfImage)
		{
			// Ignores the domain result and always reports success.
			clsEventDomain.GetInstance().m_mthGetAllClassifiedEvent(ref objOfImage);
			return 1;
		}

		//取的未分类事件
		private long m_lngGetAllUnclassifiedEvent(ref clsImage[] objImage)
		{
			// Resets the cache first so unclassified events are read again. The classified read
			// does not reset the cache.
			clsEventDomain.GetInstance().m_mthReset();
			clsEventDomain.GetInstance().m_mthGetAllUnclassifiedEvent(ref objImage);
			return  1;
		}


		//刷新数据库
		private long m_mthRefreshDB(string p_strEventID,string p_strEventTypeID)
		{
			return m_objDomain.m_lngUpdateAfterClassify(p_strEventID,p_strEventTypeID);
		}



		//检查是否拖拽进自身
		private bool m_blnCheckTreeNodeDrag(TreeNode p_trnNodeC,TreeNode p_trnNodeP)
		{
			// Returns true when p_trnNodeP is the dragged node itself or any node beneath it,
			// searching the children recursively.
			if (p_trnNodeC == p_trnNodeP)
			{
				return true;
			}
			for (int i= 0;i<p_trnNodeC.Nodes.Count;i++)
			{
				if (m_blnCheckTreeNodeDrag(p_trnNodeC.Nodes[i],p_trnNodeP))
				{
					return true;//存在
				}
			}
			return false;//不存在
		}
		#endregion

		private void m_trvEventType_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Also fires during drag-over, whenever the node under the pointer changes.
			m_tndSelectedNode=m_trvEventType.SelectedNode;
			m_mthRefreshListView(m_tndSelectedNode);

			m_picImage.Image = null; 
			m_picImage2.Image = null; 
			m_txtImageDesc.Text = ""; 
			m_txtImageDesc.ReadOnly = true;
			m_cmdOK.Enabled = false;
			m_cmdDelete.Enabled = false;
			m_cmdSelect.Enabled = false;
			m_cmdSelect2.Enabled = false;
		}

		private void m_trvEventType_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			//过滤一级或二级分类节点,一级,二级节点不可编辑.
			if (m_trvEventType.SelectedNode == null || m_trvEventType.SelectedNode.Tag==null)
			{
				e.CancelEdit = true;
			}		
		}

		private void m_cmdAddEvent_Click(object sender, System.EventArgs e)
		{
			frmAddNewEvent objAdd = new frmAddNewEvent();
			//当是否采用新图片时不应当有小图标
			objAdd.IsUseImage=m_blnIsEventUseImage;
			DataTable objdt=m_cboEventType.DataSource as DataTable;
			objAdd.m_mthSetDataSourse(objdt);
			string strTitle;
			Image imgmain;
			Image imgsmall;
			string tempEventType;
			int intisMust;
			bool blnRes = objAdd.m_blnAddEvent(this,out strTitle,out imgmain,out imgsmall,out tempEventType,out intisMust);
			if (!blnRes) 
			{
				//选取中取消选取
				return;
			}

			//检验是否在列表中有重复的，先做个简单比对，将整个列表的内容提取出来和新增的进行比对，看是否有重复
			for ( int intTemp = 0; intTemp < m_lsvImageList.Items.Count; intTemp ++)
			{
				if (m_lsvImageList.Items[intTemp].Text.Trim().ToLower() == strTitle.ToLower())
				{
					m_lsvImageList.Items[intTemp].Selected = true ;
					m_lsvImageList.Items[intTemp].Focused = true ;
					m_lsvImageList.Items[intTemp].EnsureVisible();
					m_lsvImageList_Click(m_lsvImageList,null);
					return;
				}
			}
			
			//新增数据
			long lngres=new clsCtl_AnaEvent().m_lngAddNewEvent(strTitle,imgmain,imgsmall,"",tempEventType,intisMust);
			clsEventDomain.GetInstance().m_mthReset();
			// Reloads every event rather than the selected node's list, so the new row can be
			// found and selected.
			m_mthInitImageListView();


			for ( int intTemp = 0; intTemp < m_lsvImageList.Items.Count; intTemp ++)
			{
				if (m_lsvImageList.Items[intTemp].Text.Trim().ToLower() == strTitle.ToLower())
				{
					m_lsvImageList.Items[intTemp].Selected = true ;
					m_lsvImageList.Items[intTemp].Focused = true ;
					m_lsvImageList.Items[intTemp].EnsureVisible();
					m_lsvImageList_Click(m_lsvImageList,null);
					// Lets pending UI messages run so the selection is drawn before returning.
					Application.DoEvents();
					return;
				}
			}
	}

		private void m_cmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//设置为常用事件分类
		private void menuItem_Common_Click(object sender, System.EventArgs e)
		{
			if (m_trvEventType.SelectedNode == null)
				return;
			
			//未分类的节点不可以建立父类节点,术中事件为系统默认的根.不可作为常用事件分类
			if (m_trvEventType.SelectedNode.Text != "未分类" )
			{
				clsEventTypeInfo objType=(clsEventTypeInfo)m_trvEventType.SelectedNode.Tag;
				if(objType!=null)
				{
					if(m_objDomain.m_lngSetCommonUseAnaEnentType(objType.m_strEventTypeID)>-1)
					{
						MessageBox.Show("设为常用事件分类成功。");
						//还原常用分类节点的颜色
						if(this.m_tnCommonTypeNode!=null)
						{
							m_tnCommonTypeNode.ForeColor=System.Drawing.Color.Black;
							m_tnCommonTypeNode=null;
						}
						m_tnCommonTypeNode=m_trvEventType.SelectedNode;
						m_tnCommonTypeNode.ForeColor=System.Drawing.Color.Red;
					}
					else
					{
						MessageBox.Show("设为常用事件分类失败，请重试。");
					}
				}
			}
		}

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Both controls send ItemDrag to one handler. Only the tree accepts drops, because
		/// AllowDrop is set on it alone.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_lsvImageList = new System.Windows.Forms.ListView();
			this.m_imgPic = new System.Windows.Forms.ImageList(this.components);
			this.m_cmdOK = new PinkieControls.ButtonXP();
			this.m_cmdSelect = new PinkieControls.ButtonXP();
			this.m_picImage = new System.Windows.Forms.PictureBox();
			this.m_txtImageDesc = new System.Windows.Forms.TextBox();
			this.lblImageDesc = new System.Windows.Forms.Label();
			this.m_cmdDelete = new PinkieControls.ButtonXP();
			this.m_picImage2 = new System.Windows.Forms.PictureBox();
			this.m_cmdSelect2 = new PinkieControls.ButtonXP();
			this.m_trvEventType = new System.Windows.Forms.TreeView();
			this.m_cMenuTree = new System.Windows.Forms.ContextMenu();
			this.m_menuAdd = new System.Windows.Forms.MenuItem();
			this.m_menuEdit = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.m_menuDel = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem_Common = new System.Windows.Forms.MenuItem();
			this.m_cmdAddEvent = new PinkieControls.ButtonXP();
			this.m_cboEventType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_chkIsMust = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnClose = new PinkieControls.ButtonXP();
			((System.ComponentModel.ISupportInitialize)(this.m_picImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picImage2)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lsvImageList
			// 
			this.m_lsvImageList.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.m_lsvImageList.BackColor = System.Drawing.SystemColors.Info;
			this.m_lsvImageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_lsvImageList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lsvImageList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_lsvImageList.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_lsvImageList.FullRowSelect = true;
			this.m_lsvImageList.GridLines = true;
			this.m_lsvImageList.HideSelection = false;
			this.m_lsvImageList.LargeImageList = this.m_imgPic;
			this.m_lsvImageList.Location = new System.Drawing.Point(234, 0);
			this.m_lsvImageList.MultiSelect = false;
			this.m_lsvImageList.Name = "m_lsvImageList";
			this.m_lsvImageList.Size = new System.Drawing.Size(770, 388);
			this.m_lsvImageList.TabIndex = 2;
			this.m_lsvImageList.UseCompatibleStateImageBehavior = false;
			this.m_lsvImageList.Click += new System.EventHandler(this.m_lsvImageList_Click);
			this.m_lsvImageList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_trvEventType_ItemDrag);
			// 
			// m_imgPic
			// 
			this.m_imgPic.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imgPic.ImageSize = new System.Drawing.Size(32, 32);
			this.m_imgPic.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_cmdOK
			// 
			this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdOK.DefaultScheme = true;
			this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdOK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_cmdOK.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_cmdOK.Hint = "";
			this.m_cmdOK.Location = new System.Drawing.Point(774, 17);
			this.m_cmdOK.Name = "m_cmdOK";
			this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdOK.Size = new System.Drawing.Size(70, 37);
			this.m_cmdOK.TabIndex = 8;
			this.m_cmdOK.Text = "修 改";
			this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
			// 
			// m_cmdSelect
			// 
			this.m_cmdSelect.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdSelect.DefaultScheme = true;
			this.m_cmdSelect.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_cmdSelect.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_cmdSelect.Hint = "";
			this.m_cmdSelect.Location = new System.Drawing.Point(6, 22);
			this.m_cmdSelect.Name = "m_cmdSelect";
			this.m_cmdSelect.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdSelect.Size = new System.Drawing.Size(62, 27);
			this.m_cmdSelect.TabIndex = 0;
			this.m_cmdSelect.Text = "大图标";
			this.m_cmdSelect.Click += new System.EventHandler(this.m_cmdSelect_Click);
			// 
			// m_picImage
			// 
			this.m_picImage.BackColor = System.Drawing.Color.Transparent;
			this.m_picImage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_picImage.ForeColor = System.Drawing.Color.White;
			this.m_picImage.Location = new System.Drawing.Point(71, 9);
			this.m_picImage.Name = "m_picImage";
			this.m_picImage.Size = new System.Drawing.Size(40, 40);
			this.m_picImage.TabIndex = 29240;
			this.m_picImage.TabStop = false;
			// 
			// m_txtImageDesc
			// 
			this.m_txtImageDesc.BackColor = System.Drawing.SystemColors.Info;
			this.m_txtImageDesc.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_txtImageDesc.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_txtImageDesc.Location = new System.Drawing.Point(381, 22);
			this.m_txtImageDesc.Name = "m_txtImageDesc";
			this.m_txtImageDesc.Size = new System.Drawing.Size(193, 26);
			this.m_txtImageDesc.TabIndex = 4;
			// 
			// lblImageDesc
			// 
			this.lblImageDesc.AutoSize = true;
			this.lblImageDesc.BackColor = System.Drawing.SystemColors.Control;
			this.lblImageDesc.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblImageDesc.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblImageDesc.Location = new System.Drawing.Point(310, 25);
			this.lblImageDesc.Name = "lblImageDesc";
			this.lblImageDesc.Size = new System.Drawing.Size(68, 20);
			this.lblImageDesc.TabIndex = 3;
			this.lblImageDesc.Text = "事件名称:";
			// 
			// m_cmdDelete
			// 
			this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdDelete.DefaultScheme = true;
			this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_cmdDelete.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_cmdDelete.Hint = "";
			this.m_cmdDelete.Location = new System.Drawing.Point(851, 17);
			this.m_cmdDelete.Name = "m_cmdDelete";
			this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdDelete.Size = new System.Drawing.Size(70, 37);
			this.m_cmdDelete.TabIndex = 10;
			this.m_cmdDelete.Text = "删 除";
			this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
			// 
			// m_picImage2
			// 
			this.m_picImage2.BackColor = System.Drawing.Color.Transparent;
			this.m_picImage2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_picImage2.ForeColor = System.Drawing.Color.White;
			this.m_picImage2.Location = new System.Drawing.Point(184, 22);
			this.m_picImage2.Name = "m_picImage2";
			this.m_picImage2.Size = new System.Drawing.Size(40, 40);
			this.m_picImage2.TabIndex = 29255;
			this.m_picImage2.TabStop = false;
			// 
			// m_cmdSelect2
			// 
			this.m_cmdSelect2.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdSelect2.DefaultScheme = true;
			this.m_cmdSelect2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdSelect2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_cmdSelect2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_cmdSelect2.Hint = "";
			this.m_cmdSelect2.Location = new System.Drawing.Point(118, 22);
			this.m_cmdSelect2.Name = "m_cmdSelect2";
			this.m_cmdSelect2.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdSelect2.Size = new System.Drawing.Size(62, 27);
			this.m_cmdSelect2.TabIndex = 1;
			this.m_cmdSelect2.Text = "小图标";
			this.m_cmdSelect2.Click += new System.EventHandler(this.m_cmdSelect2_Click);
			// 
			// m_trvEventType
			// 
			this.m_trvEventType.AllowDrop = true;
			this.m_trvEventType.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.m_trvEventType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_trvEventType.ContextMenu = this.m_cMenuTree;
			this.m_trvEventType.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_trvEventType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_trvEventType.ForeColor = System.Drawing.Color.Black;
			this.m_trvEventType.FullRowSelect = true;
			this.m_trvEventType.HideSelection = false;
			this.m_trvEventType.LabelEdit = true;
			this.m_trvEventType.Location = new System.Drawing.Point(0, 0);
			this.m_trvEventType.Name = "m_trvEventType";
			this.m_trvEventType.Size = new System.Drawing.Size(224, 388);
			this.m_trvEventType.TabIndex = 0;
			this.m_trvEventType.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_trvEventType_BeforeLabelEdit);
			this.m_trvEventType.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_trvEventType_AfterLabelEdit);
			this.m_trvEventType.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_trvEventType_ItemDrag);
			this.m_trvEventType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvEventType_AfterSelect);
			this.m_trvEventType.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_trvEventType_DragDrop);
			this.m_trvEventType.DragOver += new System.Windows.Forms.DragEventHandler(this.m_trvEventType_DragOver);
			// 
			// m_cMenuTree
			// 
			this.m_cMenuTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuAdd,
            this.m_menuEdit,
            this.menuItem4,
            this.m_menuDel,
            this.menuItem1,
            this.menuItem_Common});
			// 
			// m_menuAdd
			// 
			this.m_menuAdd.Index = 0;
			this.m_menuAdd.Text = "新建麻醉事件分类";
			this.m_menuAdd.Click += new System.EventHandler(this.m_menuAdd_Click);
			// 
			// m_menuEdit
			// 
			this.m_menuEdit.Index = 1;
			this.m_menuEdit.Text = "修改麻醉事件分类";
			this.m_menuEdit.Click += new System.EventHandler(this.m_menuEdit_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "-";
			// 
			// m_menuDel
			// 
			this.m_menuDel.Index = 3;
			this.m_menuDel.Text = "删除麻醉事件分类";
			this.m_menuDel.Click += new System.EventHandler(this.m_menuDel_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// menuItem_Common
			// 
			this.menuItem_Common.Index = 5;
			this.menuItem_Common.Text = "设为常用事件分类";
			this.menuItem_Common.Click += new System.EventHandler(this.menuItem_Common_Click);
			// 
			// m_cmdAddEvent
			// 
			this.m_cmdAddEvent.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdAddEvent.DefaultScheme = true;
			this.m_cmdAddEvent.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdAddEvent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_cmdAddEvent.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_cmdAddEvent.Hint = "";
			this.m_cmdAddEvent.Location = new System.Drawing.Point(234, 17);
			this.m_cmdAddEvent.Name = "m_cmdAddEvent";
			this.m_cmdAddEvent.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdAddEvent.Size = new System.Drawing.Size(70, 37);
			this.m_cmdAddEvent.TabIndex = 2;
			this.m_cmdAddEvent.Text = "新事件";
			this.m_cmdAddEvent.Click += new System.EventHandler(this.m_cmdAddEvent_Click);
			// 
			// m_cboEventType
			// 
			this.m_cboEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboEventType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_cboEventType.FormattingEnabled = true;
			this.m_cboEventType.Items.AddRange(new object[] {
            "无",
            "呼叫下一病人",
            "麻醉开始",
            "手术开始",
            "手术进行中",
            "病人看标本",
            "手术结束",
            "家属接病人"});
			this.m_cboEventType.Location = new System.Drawing.Point(649, 21);
			this.m_cboEventType.Name = "m_cboEventType";
			this.m_cboEventType.Size = new System.Drawing.Size(118, 28);
			this.m_cboEventType.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.Location = new System.Drawing.Point(581, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 20);
			this.label1.TabIndex = 5;
			this.label1.Text = "触发事件:";
			// 
			// m_chkIsMust
			// 
			this.m_chkIsMust.AutoSize = true;
			this.m_chkIsMust.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.m_chkIsMust.Location = new System.Drawing.Point(650, 0);
			this.m_chkIsMust.Name = "m_chkIsMust";
			this.m_chkIsMust.Size = new System.Drawing.Size(84, 24);
			this.m_chkIsMust.TabIndex = 7;
			this.m_chkIsMust.Text = "是否必须";
			this.m_chkIsMust.UseVisualStyleBackColor = true;
			this.m_chkIsMust.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.m_cmdSelect);
			this.panel1.Controls.Add(this.m_picImage);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.m_cmdOK);
			this.panel1.Controls.Add(this.m_txtImageDesc);
			this.panel1.Controls.Add(this.lblImageDesc);
			this.panel1.Controls.Add(this.m_cmdAddEvent);
			this.panel1.Controls.Add(this.m_cmdDelete);
			this.panel1.Controls.Add(this.m_picImage2);
			this.panel1.Controls.Add(this.m_cmdSelect2);
			this.panel1.Controls.Add(this.m_chkIsMust);
			this.panel1.Controls.Add(this.m_cboEventType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 388);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1004, 71);
			this.panel1.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.m_lsvImageList);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.m_trvEventType);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1004, 388);
			this.panel2.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(224, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(10, 388);
			this.panel3.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.btnClose.DefaultScheme = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnClose.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnClose.Hint = "";
			this.btnClose.Location = new System.Drawing.Point(928, 17);
			this.btnClose.Name = "btnClose";
			this.btnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnClose.Size = new System.Drawing.Size(70, 37);
			this.btnClose.TabIndex = 29256;
			this.btnClose.Text = "关 闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmAnaEventInit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1004, 459);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "frmAnaEventInit";
			this.Text = "麻醉事件定义";
			this.Load += new System.EventHandler(this.frmAnaImageManage_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_picImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picImage2)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
