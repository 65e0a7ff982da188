/*
 * MDI child form base that gives community-system forms the same saved-phrase and template support
 * as ctlCSBaseControl, keyed only by the login department. On load it reads all saved combo items
 * for the hjalriria, the LoginInfo department and the form's Name. It then walks the child
 * controls recursively to fill each ctlComboBox, attach its add, modify and delete handlers, and
 * make radio buttons clear on right-click. A shared context menu with "use template" and "create
 * template" items, given to controls through m_mthSetTemplate, routes to a lazily built
 * clsTemplateClient.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Template.Gui;
using System.Drawing;

namespace jalmeDor.CommunitySystem
{
    public class frmCSBaseFrom : frmMDI_Child_Base
    {
        /// <summary>
        /// Saved combo rows for this form, filled in Load and filtered per combo box by the combo's
        /// Name.
        /// </summary>
        jalmeDor.Base.ValueObject.clsComboBoxValue[] m_cboValueArr;

        //根据条件取物物品明细领域对象
        clsComboBoxDomain m_objDomain;

        /// <summary>
        /// 模版右键菜单
        /// </summary>
        private ContextMenuStrip _m_cmsTemplate = null;
        /// <summary>
        /// Built once on first read with two items, use template and create template, whose clicks
        /// go to the template handlers. The same instance is shared by every control given to
        /// m_mthSetTemplate.
        /// </summary>
        public ContextMenuStrip m_CmsTemplate
        {
            get
            {
                if (_m_cmsTemplate == null)
                {
                    _m_cmsTemplate = new ContextMenuStrip();
                    ToolStripMenuItem tsmUseingTemplate = new ToolStripMenuItem("使用模板");
                    ToolStripMenuItem tsmCreateTemplate = new ToolStripMenuItem("生成模板");
                    _m_cmsTemplate.Items.Add(tsmUseingTemplate);
                    _m_cmsTemplate.Items.Add(tsmCreateTemplate);
                    tsmUseingTemplate.Click += new EventHandler(m_tsmUseingTemplate_Click);
                    tsmCreateTemplate.Click += new EventHandler(m_tsmCreateTemplate_Click);
                }
                return _m_cmsTemplate;
            }
        }

        /// <summary>
        /// 模版类
        /// </summary>
        private clsTemplateClient _m_objTemplateClient = null;
        /// <summary>
        /// Created on first read with FindForm, which for a form returns the form itself, and with
        /// the global login's employee and department. The client is cached after that.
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

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The constructor only prepares the domain object; rows are read in Load.
        /// </summary>
        public frmCSBaseFrom()
        {
            //这个调用是用于设计器的支持
            InitializeComponent();
            m_objDomain = new clsComboBoxDomain();
            m_cboValueArr = null;
        }

        private void frmCSBaseFrom_Load(object sender, System.EventArgs e)
        {
            //根据登陆用户得到相应的combobox列表信息
            m_cboValueArr = null;
            // LoginInfo comes from the MDI child base. Without it nothing is loaded or wired, so
            // the handlers, which read LoginInfo.m_strDepartmentID, are attached only when it was
            // set at load.
            if (LoginInfo == null) return;

            // Unlike ctlCSBaseControl, the form keys rows only on the login department. The add,
            // modify and delete handlers use the same department, so what they save is what Load
            // reads back.
            m_objDomain.m_lngGetAllItemByTypeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, LoginInfo.m_strDepartmentID, this.Name, out m_cboValueArr);
            // Must follow the read, because the walk fills combos from m_cboValueArr.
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
            foreach (Control ctlChild in p_ctlContainer.Controls)
            {
                // Same skip rule as the control version, except that DataGridView rather than
                // DataGrid is excluded. Skipped controls are not descended into.
                if (ctlChild.Name == "" && ctlChild.GetType().FullName != "System.Windows.Forms.TabPage" ||
                    ctlChild.GetType().Name == "ctlTimePicker" || ctlChild.GetType().Name == "ctlPaintContainer" || ctlChild.GetType().Name == "DataGridView")
                    continue;

                // Matching uses the exact full type name, so derived types go to the default
                // branch and are only searched for children.
                switch (ctlChild.GetType().FullName)
                {
                    case "com.obsania.Utility.Controls.ctlComboBox":
                        m_mthAssociateComboBoxItemEvent(ctlChild);
                        break;

                    case "System.Windows.Forms.RadioButton":
                        ctlChild.MouseDown += new MouseEventHandler(m_rdbButton_MouseDown);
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
            ctlComboBox objComboBox = p_ctlParent as ctlComboBox;
            if (objComboBox != null)
            {
                //填入已经收录的项目列表
                m_mthSetComboBoxListItem(objComboBox);

                // Handlers are attached only when the combo enables its item menu; the list is
                // filled either way.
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
            // The combo is the SourceControl of the context menu that owns the clicked MenuItem;
            // if its text is empty, nothing is saved.
            if (objComboBox == null) return;
            if (objComboBox.Text == "") return;

            //记录["取物物品对应项目"]
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = LoginInfo.m_strDepartmentID;
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = objComboBox.Name;
            objValue.m_strItemContent = objComboBox.Text;
            //录入库
            long lngRes = m_objDomain.m_lngAddItemToDB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objValue);
            // A result below 1 counts as failure. The list changes only after the database write
            // succeeds, and the new entry goes to the top and is selected.
            if (lngRes < 1) return;
            //录入控件
            objComboBox.InsertItem(0, objValue.m_strItemContent);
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
            // The selected item is the old value and Text is the new one. For example, with the
            // list [X, A], selecting A and typing B changes the row from A to B and leaves the
            // list as [B, X].
            if (objComboBox.Text == "" || objComboBox.SelectedItem == null) return;

            //记录["取物物品对应项目"]
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = LoginInfo.m_strDepartmentID;
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = objComboBox.Name;
            objValue.m_strItemContent = objComboBox.SelectedItem.ToString();
            //修改库
            long lngRes = m_objDomain.m_lngModifyItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objValue, objComboBox.Text);
            if (lngRes < 1) return;
            //修改控件
            string strNewItem = objComboBox.Text;
            // Text was read before removal, so the typed value is kept.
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
            // Deletion is keyed by the selected item, not by the typed text.
            if (objComboBox.Text == "" || objComboBox.SelectedItem == null) return;

            //记录["取物物品对应项目"]
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = LoginInfo.m_strDepartmentID;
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
            if (m_cboValueArr == null || m_cboValueArr.Length == 0) return;
            clsComboBoxValue objComboBoxValue = null;
            for (int i = 0; i < m_cboValueArr.Length; i++)
            {
                objComboBoxValue = m_cboValueArr[i];
                // Only rows whose item ID equals the combo's Name are added, in array order, and
                // empty contents are skipped.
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
            if (m_ObjTemplateClient != null)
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
            // The right-clicked control is passed to the template client; if there is no source
            // control, the client is called without a target.
            Control con = ((ContextMenuStrip)(((ToolStripMenuItem)sender).Owner)).SourceControl;
            if (m_ObjTemplateClient != null)
            {
                if (con != null)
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
            // A right-click clears the radio button so a chosen option can be undone.
            if (e.Button == MouseButtons.Right)
            {
                ((RadioButton)sender).Checked = false;
            }
        }

        /// <summary>
        /// 设置控件高亮显示
        /// </summary>
        public void m_mthSetControlHighLight(Control p_ctlParent, Color p_clrHightLight)
        {

        }

        /// <summary>
        /// InitializeComponent creates no container here, so components stays null and only the
        /// base disposal runs.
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
        /// Designer setup: sets the appearance, loads the icon from resources and wires Load. The
        /// Name "frmCSBaseFrom" is the type key Load uses unless a subclass's designer sets another
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCSBaseFrom));
            this.SuspendLayout();
            // 
            // frmCSBaseFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(341, 310);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCSBaseFrom";
            this.Text = "frmCSBaseFrom";
            this.Load += new System.EventHandler(this.frmCSBaseFrom_Load);
            this.ResumeLayout(false);
        }
    }
}
