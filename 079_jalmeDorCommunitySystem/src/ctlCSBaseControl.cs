/*
 * Base user control for community-system screens that loads saved combo-box phrases from the
 * database and sets up its child controls for phrase and template editing. On load it picks a
 * department: the user's default department if one is found, otherwise the login department. It
 * then reads every saved item for the hjalriria, that department and the control's Name into
 * m_cboValueArr. Next it walks the child tree, filling each ctlComboBox and attaching add, modify
 * and delete handlers that write to the database before they change the list. Radio buttons found
 * on the way are unchecked on right-click, template menu actions go through a lazily built
 * clsTemplateClient, and printing uses a preview dialog with virtual page hooks for subclasses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using System.Xml;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.CommunitySystem
{
    public class ctlCSBaseControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds every saved combo item for this control's key. Load fills it once, and
        /// m_mthSetComboBoxListItem picks out each combo box's entries by the combo's Name, so it
        /// stays null until Load runs.
        /// </summary>
        jalmeDor.Base.ValueObject.clsComboBoxValue[] m_cboValueArr;
        
        //根据条件取物物品明细领域对象
        clsComboBoxDomain m_objDomain;

        //社区 根据条件取物物品明细领域对象
        clsDcl_CSBaseControl m_objCSBaseDomain;

        //登陆信息
        clsLoginInfo m_objcurrentUser;

        /// <summary>
        /// 获取默认科室ID
        /// </summary>
        string m_strDefaultDeptID;

        /// <summary>
        /// 模版右键菜单
        /// </summary>
        private ContextMenuStrip _m_cmsTemplate = null;
        /// <summary>
        /// Built once on first read and then shared, so every control passed to m_mthSetTemplate
        /// gets this same menu instance.
        /// </summary>
        public ContextMenuStrip m_CmsTemplate
        {
            get
            {
                if (_m_cmsTemplate == null)
                {
                    _m_cmsTemplate = new ContextMenuStrip();
                }
                return _m_cmsTemplate;
            }
        }

        /// <summary>
        /// 模版类
        /// </summary>
        private clsTemplateClient _m_objTemplateClient = null;
        /// <summary>
        /// Created on first read using the form FindForm returns at that moment and the global
        /// login's employee and department. The instance is cached, so later changes to the login
        /// or the parent form are not picked up.
        /// </summary>
        public clsTemplateClient m_ObjTemplateClient
        {
            get
            {
                if (_m_objTemplateClient == null)
                {
                    //仪器ID 用户ID 权限级别 (用户ID,科室ID,仪器ID,模版配置权限,模版级别)
                    _m_objTemplateClient = new clsTemplateClient(this.FindForm(),
                                                                 clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID,
                                                                 clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID,
                                                                 false,
                                                                 false);
                }
                return _m_objTemplateClient;
            }
        }

        /// <summary>
        /// 获取当前患者信息
        /// </summary>
        public clsGlobalPatientBaseInfo_VO m_ObjGlobalPatient
        {
            // Reads a process-wide patient record held in clsGlobalValueTool, creating an empty
            // record on first read so this getter never returns null.
            get
            {
                if (clsGlobalValueTool.s_objGlobalPatient == null)
                    clsGlobalValueTool.s_objGlobalPatient = new clsGlobalPatientBaseInfo_VO();
                return clsGlobalValueTool.s_objGlobalPatient;
            }
            set
            {
                clsGlobalValueTool.s_objGlobalPatient = value;
                // Turns a null in-patient ID into an empty string so readers of the shared record
                // can compare it without a null check.
                if (clsGlobalValueTool.s_objGlobalPatient.m_strInPatientID == null)
                    clsGlobalValueTool.s_objGlobalPatient.m_strInPatientID = string.Empty;
            }
        }
       
        /// <summary>
        /// This field is static, so the current inhabitant ID is shared by every instance of this
        /// control and its subclasses rather than kept per control.
        /// </summary>
        private static string _m_strCurrentInhabitantID = null;
        /// <summary>
        /// 患者ID
        /// </summary>
        public string m_strCurrentInhabitantID
        {
            get
            {
                return _m_strCurrentInhabitantID;
            }
            set
            {
                _m_strCurrentInhabitantID = value;
            }
        }
       
        //提示信息
        string m_strRemindMessage = string.Empty;
        //窗体提醒
        System.Windows.Forms.Timer m_timer;
        
        //打印控件
        public PrintDocument m_pdtPintDocument;
        //打印预览窗口
        frmPrintPreviewDialog ppdPrintPreview = new frmPrintPreviewDialog();

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The constructor only builds the domain objects and captures the global login; all
        /// database reads wait until Load.
        /// </summary>
        public ctlCSBaseControl()
        {
            //这个调用是用于设计器的支持
            InitializeComponent();
            m_objDomain = new clsComboBoxDomain();
            m_objCSBaseDomain = new clsDcl_CSBaseControl();
            // The login is captured once here; if no user is logged in at construction, Load
            // returns early and no combo box is wired.
            m_objcurrentUser = clsGlobalValueTool.m_ObjGlobalLoginInfo;
            m_cboValueArr = null;
        }

        private void ctlCSBaseControl_Load(object sender, System.EventArgs e)
        {
            //根据登陆用户得到相应的combobox列表信息
            m_cboValueArr = null;

            // Nothing below runs without a login, so the item handlers, which read
            // m_objcurrentUser, are never attached while it is null.
            if (m_objcurrentUser == null) return;
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            //获取默认科室ID
            m_objCSBaseDomain.m_lngGetDefaultDeptId(m_objcurrentUser.m_strEmpID, out m_strDefaultDeptID);
            
            // An empty default department falls back to the login department. The add, modify and
            // delete handlers repeat this same choice, so the rows they write carry the department
            // that Load reads back.
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                // The lookup key is hjalriria, department and this.Name. Renaming the control
                // changes which saved phrases it finds.
                m_objDomain.m_lngGetAllItemByTypeId(strHjalririaID, m_objcurrentUser.m_strDepartmentID, this.Name, out m_cboValueArr);
            }
            else
            {
                m_objDomain.m_lngGetAllItemByTypeId(strHjalririaID, m_strDefaultDeptID, this.Name, out m_cboValueArr);
            }
           
            // Must run after m_cboValueArr is filled, because the walk fills each combo from that
            // array.
            m_mthSetRichTemplateInContainer(this);
            //设置控件高亮显示
            m_mthSetControlHighLight(this, System.Drawing.Color.Moccasin);
        }

        /// <summary>
        /// 查找符合条件的模版控件
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            // Recursive depth-first walk of the control tree. Combo boxes and radio buttons are
            // handled and not descended into, while every other control is searched for children.
            foreach (Control ctlChild in p_ctlContainer.Controls)
            {
                // Because && binds tighter than ||, a control is skipped when it is unnamed and
                // not a TabPage, or when its short type name is ctlTimePicker, ctlPaintContainer
                // or DataGrid. Children of skipped controls are not searched.
                if (ctlChild.Name == "" && ctlChild.GetType().FullName != "System.Windows.Forms.TabPage" ||
                    ctlChild.GetType().Name == "ctlTimePicker" || ctlChild.GetType().Name == "ctlPaintContainer" || ctlChild.GetType().Name == "DataGrid")
                    continue;

                // Matching uses the exact full type name, so a class derived from ctlComboBox or
                // RadioButton falls to the default branch and is only searched for children.
                switch (ctlChild.GetType().FullName)
                {
                    case "com.obsania.Utility.Controls.ctlComboBox":
                        m_mthAssociateComboBoxItemEvent(ctlChild);
                        break;

                    case "System.Windows.Forms.RadioButton":
                        ctlChild.MouseDown+=new MouseEventHandler(m_rdbButton_MouseDown);
                        break;

                    default:
                        m_mthSetRichTemplateInContainer(ctlChild);
                        break;
                }
            }
        }

        /// <summary>
        /// 设置ComboBox的菜单
        /// </summary>
        /// <param name="p_ctlParent"></param>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            // A control that is not a ctlComboBox is ignored.
            ctlComboBox objComboBox = p_ctlParent as ctlComboBox;
            if (objComboBox != null)
            {
                //填入已经收录的项目列表
                m_mthSetComboBoxListItem(objComboBox);

                // The list is filled for every combo box, but the database-editing handlers are
                // attached only when the combo enables its item menu.
                if (objComboBox.m_blnEnableItemEventMenu)
                {
                    objComboBox.evtAddItem += new EventHandler(m_mthComboBox_Additem);
                    objComboBox.evtModifyItem += new EventHandler(m_mthComboBox_Modifyitem);
                    objComboBox.evtDelItem += new EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }

        /// <summary>
        /// Combobox添加项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            //添加的item必须不等于空
            ctlComboBox objComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            // The combo is the control that opened the context menu; if there is none, or its text
            // is empty, nothing is saved.
            if (objComboBox == null) return;
            if (objComboBox.Text == "") return;

            //记录["取物物品对应项目"]
            clsComboBoxValue objValue = new clsComboBoxValue();

            // Uses the same department choice as Load, so an added item is found again on the next
            // load.
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                objValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                objValue.m_strDeptID = m_strDefaultDeptID;
            }

            // The row key is the hjalriria, the department, this.Name as the type and the combo's
            // Name as the item, so renaming either control separates it from its saved rows.
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = objComboBox.Name;
            objValue.m_strItemContent = objComboBox.Text;
            //录入库
            long lngRes = m_objDomain.m_lngAddItemToDB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objValue);
            // A result below 1 is treated as failure and leaves the list unchanged, so the list
            // only shows what the database accepted.
            if (lngRes < 1) return;
            //录入控件
            objComboBox.InsertItem(0, objValue.m_strItemContent);
            // The new entry goes to the top of the list and is selected.
            objComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 修改Combobox中的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox objComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (objComboBox == null) return;
            // The selected item is the old value and the current Text is the new one. For example,
            // selecting "A" and then typing "B" asks the database to change "A" to "B".
            if (objComboBox.Text == "" || objComboBox.SelectedItem == null) return;

            //记录["取物物品对应项目"]
            clsComboBoxValue objValue = new clsComboBoxValue();
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                objValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                objValue.m_strDeptID = m_strDefaultDeptID;
            }

            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = objComboBox.Name;
            objValue.m_strItemContent = objComboBox.SelectedItem.ToString();
            //修改库
            long lngRes = m_objDomain.m_lngModifyItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objValue, objComboBox.Text);
            if (lngRes < 1) return;
            //修改控件
            string strNewItem = objComboBox.Text;
            // Text was read before RemoveItem, so the typed value survives whatever removal does
            // to the selection. The edited entry then moves to the top: a list [X, A] with A
            // edited to B becomes [B, X].
            objComboBox.RemoveItem(objComboBox.SelectedItem);
            objComboBox.Update();
            objComboBox.InsertItem(0, strNewItem);
            objComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox objComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (objComboBox == null) return;
            // Delete needs a selected item; the typed text alone is not used to find the row.
            if (objComboBox.Text == "" || objComboBox.SelectedItem == null) return;

            //记录["取物物品对应项目"]
            clsComboBoxValue objValue = new clsComboBoxValue();
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                objValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                objValue.m_strDeptID = m_strDefaultDeptID;
            }

            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = objComboBox.Name;
            objValue.m_strItemContent = objComboBox.SelectedItem.ToString();
            //删除库
            long lngRes = m_objDomain.m_lngDeleteItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objValue);
            // If the delete fails, the entry stays in the list.
            if (lngRes < 1) return;
            //删除当前项目
            objComboBox.RemoveItem(objComboBox.SelectedItem);
            objComboBox.Update();
        }

        /// <summary>
        /// 设置ComboBox列表
        /// </summary>
        /// <param name="p_cboSender"></param>
        void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            // If the array is empty or not yet loaded, the combo is left as it is.
            if (m_cboValueArr == null || m_cboValueArr.Length == 0) return;
            clsComboBoxValue objComboBoxValue = null;
            for (int i = 0; i < m_cboValueArr.Length; i++)
            {
                objComboBoxValue = m_cboValueArr[i];
                // Only rows whose item ID equals this combo's Name are added, in array order.
                // Empty contents are skipped and duplicates are added as they come.
                if (objComboBoxValue.m_strItemID != p_cboSender.Name) continue;
                if (objComboBoxValue.m_strItemContent != null && objComboBoxValue.m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objComboBoxValue.m_strItemContent);
            }
        }

        /// <summary>
        /// 生成模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_tsmCreateTemplate_Click(object sender, EventArgs e)
        {
            //创建模板 
            if( m_ObjTemplateClient != null )
            {
                m_ObjTemplateClient.m_mthCreateTemplate();
            }
        }

        /// <summary>
        /// 使用模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_tsmUseingTemplate_Click(object sender, EventArgs e)
        {
            // The clicked item's owner is cast to ContextMenuStrip, and its SourceControl (the
            // right-clicked control) is handed to the template client. If there is no source
            // control, the client is called with no target.
            Control con = ((ContextMenuStrip)(((ToolStripMenuItem)sender).Owner)).SourceControl;
            if( m_ObjTemplateClient != null )
            {
                if( con != null)
                    m_ObjTemplateClient.m_mthUseTemplate(con);
                else
                    m_ObjTemplateClient.m_mthUseTemplate();
            }
        }

        /// <summary>
        /// 设置模版控件
        /// </summary>
        /// <param name="p_ctlTemplateArr"></param>
        protected virtual void m_mthSetTemplate(Control[] p_ctlTemplateArr)
        {
            // A null or empty array assigns nothing.
            if (p_ctlTemplateArr == null || p_ctlTemplateArr.Length == 0) return;
            //控件设置右键菜单
            foreach (Control con in p_ctlTemplateArr)
            {
                con.ContextMenuStrip = m_CmsTemplate;
            }
        }

        /// <summary>
        /// 右击时取消单选框的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_rdbButton_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click unchecks the radio button, which lets the user clear a choice that a
            // left click cannot undo.
            if (e.Button == MouseButtons.Right)
            {
                ((RadioButton)sender).Checked = false;
            }
        }

        /// <summary>
        /// 设置控件高亮显示
        /// </summary>
        protected virtual void m_mthSetControlHighLight(Control p_ctlParent, Color p_clrHightLight)
        {

        }


        #region 显示个人提醒
        /// <summary>
        /// 初始化显示当前用户提醒窗体
        /// </summary>
        void m_mthShowInfRemindForm()
        {
            try
            {
                //--获得提醒信息
                XmlParserContext objXMLParserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
                // Parses m_strRemindMessage as an XML fragment, so several top-level elements are
                // allowed. The text of a REMARK element is read into strRemark, and a later REMARK
                // overwrites an earlier one.
                XmlTextReader objXMLReader = new XmlTextReader(m_strRemindMessage, XmlNodeType.Element, objXMLParserContext);
                string strRemark = string.Empty;

                objXMLReader.WhitespaceHandling = WhitespaceHandling.None;
                while (objXMLReader.Read())
                {
                    switch (objXMLReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (objXMLReader.Name == "REMARK")
                                strRemark = objXMLReader.ReadString();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                string strErrmsg = ex.Message;
            }
        }

        /// <summary>
        /// 获得提醒窗体位置
        /// </summary>
        /// <param name="p_frmlocation"></param>
        /// <param name="p_frmSize"></param>
        /// <param name="p_thisSize"></param>
        /// <returns></returns>
        Point m_pntGetLocation(Point p_frmlocation, Size p_frmSize, Size p_thisSize)
        {
            Point pntLocation = new Point();
            // Places the reminder just below the form, right-aligned with a 15-pixel margin. For
            // example, a form at (100, 50) sized 800×600 with a reminder 200 wide gives X = 100 +
            // 800 − 200 − 15 = 685 and Y = 50 + 600 = 650.
            pntLocation.X = p_frmlocation.X + p_frmSize.Width - p_thisSize.Width - 15;
            pntLocation.Y = p_frmlocation.Y + p_frmSize.Height;
            return pntLocation;
        }
        #endregion

        void m_timer_Tick(object sender, EventArgs e)
        {
        }

        #region 谁按需求自定义相关的打印,请继承此虚方法
        /// <summary>
        /// 自定义打印,继承此方法
        /// </summary>
        protected virtual long m_lngSubPrint()
        {
            // Subclasses that do not override this get 1.
            return 1;
        }

        /// <summary>
        /// 启动打印
        /// </summary>
        protected void m_mthStartPrint()
        {
            // Shows the preview dialog modally for m_pdtPintDocument. The pages come from
            // PrintPage, which draws nothing unless a subclass overrides it.
            ppdPrintPreview.Document = m_pdtPintDocument;
            ppdPrintPreview.ShowDialog();
        }

        /// <summary>
        /// Empty hooks wired to m_pdtPintDocument in InitializeComponent. Because the handlers are
        /// virtual, subclass overrides receive the print events without subscribing again.
        /// </summary>
        protected virtual void m_pdtPintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        protected virtual void m_pdtPintDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

        protected virtual void m_pdtPintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// components owns the timer created in InitializeComponent, so disposing it here also
        /// releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the timer is added to components, the print document's three events go
        /// to the virtual hooks, and Load is wired. The Name set here is the type key Load uses,
        /// unless a container or subclass assigns another name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_timer = new System.Windows.Forms.Timer(this.components);
            this.m_pdtPintDocument = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // m_timer
            // 
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            // 
            // m_pdtPintDocument
            // 
            this.m_pdtPintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_pdtPintDocument_PrintPage);
            this.m_pdtPintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.m_pdtPintDocument_EndPrint);
            this.m_pdtPintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.m_pdtPintDocument_BeginPrint);
            // 
            // ctlCSBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlCSBaseControl";
            this.Size = new System.Drawing.Size(175, 175);
            this.Load += new System.EventHandler(this.ctlCSBaseControl_Load);
            this.ResumeLayout(false);
        }
    }
}
