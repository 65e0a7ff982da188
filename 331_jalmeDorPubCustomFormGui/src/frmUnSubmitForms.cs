/*
 * Lists the current employee's custom forms in a one-column list and lets the user open, delete,
 * halt or re-enable them through an Inf_clsCustomFormServ service proxy. When the form loads,
 * unsubmitted forms (Tag is clsCustom_UnSubmitValue) are added first and submitted forms (Tag is
 * clsCustom_SubmitValue) after them. Each item's Tag type decides which buttons are enabled and
 * which service calls are made. Opening a form rebuilds its pages as TabPages inside the container
 * the parent editor passed in, updates that editor's state, and closes with DialogResult.OK. For
 * submitted forms, the item's ForeColor also stores the halt/enable state that cmdHalt_Click and
 * m_lsvForms_SelectedIndexChanged both read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Markup;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Template.Gui;
using talvaNex;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base;
namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// frmUnSubmitForms
    /// </summary>
    public class frmUnSubmitForms : frmMDI_Child_Base
    {
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Single-select, full-row list whose items carry a clsCustom_UnSubmitValue or
        /// clsCustom_SubmitValue in their Tag; every handler branches on that type.
        /// </summary>
        private System.Windows.Forms.ListView m_lsvForms;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button m_cmdOpen;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdDelete;
        /// <summary>
        /// Owns the tooltip and image list so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 用来包容tabpaged
        /// </summary>
        private Control m_ctlContainer;
        /// <summary>
        /// Its caption switches between halt and enable text depending on the selected item's
        /// ForeColor.
        /// </summary>
        private System.Windows.Forms.Button cmdHalt;
        private ToolTip toolTipMAin;
        private ImageList imageList1;
        /// <summary>
        /// Editor that receives the opened form: its title, new/current-name flags, print mode and
        /// undo snapshot are set at the end of m_cmdOpen_Click.
        /// </summary>
        private frmUserDefinedEditor m_frmParent;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="p_ctlContainer">包容TabPaged的容器</param>
        public frmUnSubmitForms(frmUserDefinedEditor p_frmParent,Control p_ctlContainer)
        {
            // Controls must exist before the references below are kept, because the Load handler
            // and button handlers use the list and buttons directly.
            InitializeComponent();
            this.m_frmParent = p_frmParent;
            // m_cmdOpen_Click clears this container, sets its Tag and casts it to TabControl, so
            // the caller must pass a TabControl.
            this.m_ctlContainer = p_ctlContainer;
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {

                ""}, -1, System.Drawing.Color.Black, System.Drawing.SystemColors.Control, new System.Drawing.Font("宋体", 10.5F));
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnSubmitForms));
            this.label1 = new System.Windows.Forms.Label();
            this.m_lsvForms = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdOpen = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.cmdHalt = new System.Windows.Forms.Button();
            this.toolTipMAin = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择自定义表单:";
            // 
            // m_lsvForms
            // 
            this.m_lsvForms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvForms.BackColor = System.Drawing.SystemColors.Control;
            this.m_lsvForms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.m_lsvForms.ForeColor = System.Drawing.Color.Black;
            this.m_lsvForms.FullRowSelect = true;
            this.m_lsvForms.GridLines = true;
            this.m_lsvForms.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.m_lsvForms.Location = new System.Drawing.Point(19, 41);
            this.m_lsvForms.MultiSelect = false;
            this.m_lsvForms.Name = "m_lsvForms";
            this.m_lsvForms.Size = new System.Drawing.Size(530, 440);
            this.m_lsvForms.SmallImageList = this.imageList1;
            this.m_lsvForms.TabIndex = 1;
            this.m_lsvForms.UseCompatibleStateImageBehavior = false;
            this.m_lsvForms.View = System.Windows.Forms.View.Details;
            this.m_lsvForms.SelectedIndexChanged += new System.EventHandler(this.m_lsvForms_SelectedIndexChanged);
            this.m_lsvForms.DoubleClick += new System.EventHandler(this.m_lsvForms_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "表单名称";
            this.columnHeader1.Width = 431;
            // 
            // m_cmdOpen
            // 
            this.m_cmdOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOpen.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.m_cmdOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOpen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOpen.Location = new System.Drawing.Point(565, 333);
            this.m_cmdOpen.Name = "m_cmdOpen";
            this.m_cmdOpen.Size = new System.Drawing.Size(64, 28);
            this.m_cmdOpen.TabIndex = 29174;
            this.m_cmdOpen.Text = "打 开";
            this.m_cmdOpen.UseVisualStyleBackColor = false;
            this.m_cmdOpen.Click += new System.EventHandler(this.m_cmdOpen_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Location = new System.Drawing.Point(565, 413);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(64, 28);
            this.m_cmdCancel.TabIndex = 29175;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.UseVisualStyleBackColor = false;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.Location = new System.Drawing.Point(565, 453);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(64, 28);
            this.m_cmdDelete.TabIndex = 29176;
            this.m_cmdDelete.Text = "删 除";
            this.m_cmdDelete.UseVisualStyleBackColor = false;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // cmdHalt
            // 
            this.cmdHalt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdHalt.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(212)), ((byte)(208)), ((byte)(200)));
            this.cmdHalt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdHalt.Location = new System.Drawing.Point(565, 373);
            this.cmdHalt.Name = "cmdHalt";
            this.cmdHalt.Size = new System.Drawing.Size(64, 28);
            this.cmdHalt.TabIndex = 29174;
            this.cmdHalt.Text = "停 用";
            this.cmdHalt.UseVisualStyleBackColor = false;
            this.cmdHalt.Click += new System.EventHandler(this.cmdHalt_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 23);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmUnSubmitForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(645, 502);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOpen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdHalt);
            this.Controls.Add(this.m_lsvForms);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmUnSubmitForms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义表单";
            this.Load += new System.EventHandler(this.frmUnSubmitForms_Load);
            this.SizeChanged += new System.EventHandler(this.frmUnSubmitForms_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// 在加载时实现
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void frmUnSubmitForms_Load(object sender, System.EventArgs e)
        {
            // The list is filled before the column is sized so the width accounts for the loaded
            // items.
            this.m_mthShowFormName();
            // In WinForms, a column width of -2 auto-sizes the column, and for the last column it
            // stretches to fill the list's remaining width.
            this.m_lsvForms.Columns[0].Width = -2;
            // Reads back the auto-sized width and narrows the column by 2 pixels.
            this.m_lsvForms.Columns[0].Width = this.m_lsvForms.Columns[0].Width - 2;
        }
        /// <summary>
        /// 显示所有已经提交和未提交的表单名称
        /// </summary>
        private void m_mthShowFormName()
        {
            // Clears the list first so reloading never leaves duplicate items.
            this.m_lsvForms.Items.Clear();
            clsCustom_UnSubmitValue[] l_objUnSubmitFormArr = null;
            long l_lngRes = 0;
            Inf_clsCustomFormServ l_proxy = null;
            try
            {
                // Creation sits inside the try, so if the factory throws, l_proxy stays null and
                // the method returns at the check below after listing nothing.
                l_proxy= clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                // Unsubmitted forms are looked up by the login info's employee number, while the
                // submitted lookup below uses the global employee record's number.
                l_lngRes = l_proxy.m_lngGetUnSubmitForm(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo, out l_objUnSubmitFormArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText log = new clsLogText();
                log.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + e.Message);
            }
            // Items are added only when the service reports a positive result and returns a
            // non-empty array; otherwise this section adds nothing.
            if (l_lngRes > 0 && l_objUnSubmitFormArr != null && l_objUnSubmitFormArr.Length!=0)
            {
                for (int i = 0; i < l_objUnSubmitFormArr.Length; i++)
                {
                    ListViewItem item = this.m_lsvForms.Items.Add(l_objUnSubmitFormArr[i].m_strFormName);
                    item.Tag = l_objUnSubmitFormArr[i];
                    // Every unsubmitted form is shown in red regardless of its contents.
                    item.ForeColor = Color.Red;
                }
            }
            // Only a failed proxy creation stops here; if just the first call threw, the submitted
            // forms are still loaded.
            if (l_proxy == null)
                return;
            clsCustom_SubmitValue[] l_objSubmitFormArr = null;
            try
            {
                l_lngRes = l_proxy.m_lngGetSubmitForms(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR, out l_objSubmitFormArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                // Resets the result so a positive value from the first call cannot let a failed
                // second call pass the check below.
                l_lngRes = 0;
                clsLogText log = new clsLogText();
                log.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + e.Message);
            }
            l_proxy = null;
            if (l_lngRes > 0 && l_objSubmitFormArr!=null && l_objSubmitFormArr.Length!=0)
            {
                for (int i = 0; i < l_objSubmitFormArr.Length; i++)
                {
                    ListViewItem item = this.m_lsvForms.Items.Add(l_objSubmitFormArr[i].m_strFormName);
                    item.Tag = l_objSubmitFormArr[i];
                    // Colour mapping: status 1 gives red, 2 gives black, and any other value, such
                    // as 0 or 3, gives green. cmdHalt_Click later treats black and non-black as
                    // the two states.
                    if (l_objSubmitFormArr[i].m_intStatus == 1)
                    {//红色表示未审核
                        item.ForeColor = Color.Red;
                    }
                    else if (l_objSubmitFormArr[i].m_intStatus == 2)//黑色表示审核通过
                        item.ForeColor = Color.Black;
                    else
                        item.ForeColor = Color.Green;//绿色表示审核未通过
                }
            }
        }
        /// <summary>
        /// 打开已选择的表单
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void m_cmdOpen_Click(object sender, System.EventArgs e)
        {
            // Also reached through a double-click on the list, so an empty selection must do
            // nothing.
            if (this.m_lsvForms.SelectedItems.Count == 0)
                return;
            Inf_clsCustomFormServ l_proxyMyServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            clsCustom_PagesValue[] l_objPagesArr = null;
            string l_strFormName = "";
            // Called before any page is loaded so the controls built below start from a cleared
            // state.
            clsAddControls.m_mthClear();//清除tag
            // The Tag type picks which service call loads the pages; any Tag that is not an
            // unsubmitted value is handled as a submitted one.
            if (this.m_lsvForms.SelectedItems[0].Tag is clsCustom_UnSubmitValue)
            {//未提交的表单
                clsCustom_UnSubmitValue l_objFormValue =
                    this.m_lsvForms.SelectedItems[0].Tag as clsCustom_UnSubmitValue;
                // The out argument writes the pages into the value object held in the item's Tag,
                // so the array stays on that object after this call.
                long l_lngRes = l_proxyMyServ.m_lngGetUnSubmitPageAndConfig(
                    l_objFormValue.m_intFormID, out l_objFormValue.m_objPagesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                l_proxyMyServ = null;
                // A null page array shows a message and returns before the container is cleared,
                // so the editor keeps its current design.
                if (l_objFormValue.m_objPagesArr != null)
                {//此表单对应的页
                    l_objPagesArr = l_objFormValue.m_objPagesArr;
                }
                else
                {
                    MessageBox.Show("数据已丢失！");
                    return;
                }
                l_strFormName = l_objFormValue.m_strFormName;

                this.m_ctlContainer.Controls.Clear();
                // The container's Tag now points at the same value object that backs the list
                // item.
                m_ctlContainer.Tag = l_objFormValue;
            }
            else
            {//已经提交的表单
                clsCustom_SubmitValue l_objFormValue =
                   this.m_lsvForms.SelectedItems[0].Tag as clsCustom_SubmitValue;
                // Same flow as the unsubmitted branch, but it uses the submitted-form service
                // call.
                long l_lngRes = l_proxyMyServ.m_lngGetSubmitPageAndConfig(
                    l_objFormValue.m_intFormID, out l_objFormValue.m_objPagesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                l_proxyMyServ = null;
                if (l_objFormValue.m_objPagesArr != null)
                {//此表单对应的页
                    l_objPagesArr = l_objFormValue.m_objPagesArr;
                }
                else
                {
                    MessageBox.Show("数据已丢失！");
                    return;
                }
                l_strFormName = l_objFormValue.m_strFormName;

                this.m_ctlContainer.Controls.Clear();
                m_ctlContainer.Tag = l_objFormValue;
            }
            // Builds one tab per page; for example, a page whose m_intPages is 3 gets the caption
            // 第3页.
            for (int i = 0; i < l_objPagesArr.Length; i++)
            {
                TabPage l_TabPage = new TabPage("第" + l_objPagesArr[i].m_intPages.ToString().Trim() + "页");
                l_TabPage.BorderStyle = BorderStyle.FixedSingle;
                // The parent's m_mthTabPagesEvent is called on each tab before the tab is added to
                // the container.
                m_frmParent.m_mthTabPagesEvent(l_TabPage);
                //每个tabpage用一个clsCareTaker储存
                clsCareTaker l_TabPageCareTaker = new clsCareTaker(l_TabPage);
                // Each tab keeps its own clsCareTaker in its Tag.
                l_TabPage.Tag = l_TabPageCareTaker;

                ((TabControl)m_ctlContainer).TabPages.Add(l_TabPage);
                try
                {
                    // Parses the page's stored configuration into controls on this tab, which is
                    // already attached to the container.
                    new clsConfigXmlTool().m_mthConfigXmlToGUI(l_objPagesArr[i].m_strConfiguration, l_TabPage,true);

                    #region 打开保存的页面时，对打印模式进行选择
                    // Only the tab's direct child controls are checked, so with several grids
                    // across the pages, the last one found sets the parent's ChangePrint.
                    foreach (Control Ctrl in l_TabPage.Controls)
                    {
                        if (Ctrl is ctlSourceGrid)
                        {
                            m_frmParent.ChangePrint = (Ctrl as ctlSourceGrid).PrintMode;
                        }
                    }
                    #endregion
                }
                catch (Exception excep)
                {
                    // Returns at the first page that fails to parse; tabs added before it stay in
                    // the container, the parent's title and flags are not updated, and this dialog
                    // stays open.
                    MessageBox.Show("无法解析的数据，请联系管理员！");
                    clsLogText log = new clsLogText();
                    log.LogError("无法解析的xaml，" +excep.Message);
                    return;
                }
            }
            ((Control)m_frmParent).Text = l_strFormName + " － 界面设计器";
            m_frmParent.m_BlnIsNew = false;
            m_frmParent.m_StrCurFormName = l_strFormName;
            //添加设计撤销的构造
            m_frmParent.m_mthSetCurGUIXml();
            // Sets OK explicitly because this handler is also reached from a double-click, not
            // only from the button's own DialogResult.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 双击实现
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void m_lsvForms_DoubleClick(object sender, System.EventArgs e)
        {
            // Reuses the Open button's handler, including its empty-selection check.
            this.m_cmdOpen.PerformClick();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void m_cmdDelete_Click(object sender, System.EventArgs e)
        {
            // Only unsubmitted forms can be deleted; submitted forms and an empty selection leave
            // the list unchanged.
            if (this.m_lsvForms.SelectedItems.Count == 0 || this.m_lsvForms.SelectedItems[0].Tag is clsCustom_SubmitValue)
                return;
            ListViewItem item = this.m_lsvForms.SelectedItems[0];
            if (MessageBox.Show("是否删除" + item.Text + "表单", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                clsCustom_UnSubmitValue l_objUnSubmitFormValue=
                    (clsCustom_UnSubmitValue)item.Tag;
                long l_lngRes = 0;
                Inf_clsCustomFormServ l_proxyCustomFormServ = null;
                try
                {
                    l_proxyCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                    // The delete call uses the employee ID stored on the form value, not the
                    // current login.
                    l_lngRes = l_proxyCustomFormServ.m_lngDelUnSubmitForm(l_objUnSubmitFormValue.m_strEmployeeID, l_objUnSubmitFormValue.m_intFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception err)
                {
                    clsLogText log = new clsLogText();
                    log.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + err.Message);
                }
                finally
                {
                    if (l_proxyCustomFormServ != null)
                    {
                        l_proxyCustomFormServ = null;
                    }
                }
                // The item is removed only after a positive service result; after an exception the
                // result stays 0 and the item remains.
                if (l_lngRes > 0)
                    this.m_lsvForms.Items.Remove(item);
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 停用或启用操作
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void cmdHalt_Click(object sender, System.EventArgs e)
        {
            // Halt and enable apply only to submitted forms.
            if (this.m_lsvForms.SelectedItems.Count == 0 || this.m_lsvForms.SelectedItems[0].Tag is clsCustom_UnSubmitValue)
                return;
            // Any non-black item, meaning red status 1 or green, takes the halt path; for example,
            // red goes to black after halting, and black goes to green after enabling.
            if(this.m_lsvForms.SelectedItems[0].ForeColor!=Color.Black)
            {//未审核或审核未通过状态
                if (MessageBox.Show("是否停用" + this.m_lsvForms.SelectedItems[0].Text + "表单", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {//停用操作
                    clsCustom_SubmitValue l_objSubmitFormValue =
                        this.m_lsvForms.SelectedItems[0].Tag as clsCustom_SubmitValue;
                    long l_lngRes = 0;
                    Inf_clsCustomFormServ l_proxyCustomFormServ = null;
                    try
                    {
                        l_proxyCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                        l_lngRes = l_proxyCustomFormServ.m_lngHaltSubmitForm(
                            l_objSubmitFormValue.m_intFormID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception err)
                    {
                        clsLogText log = new clsLogText();
                        log.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + err.Message);
                    }
                    finally
                    {
                        if (l_proxyCustomFormServ != null)
                        {
                            l_proxyCustomFormServ = null;
                        }
                    }
                    if (l_lngRes > 0)
                    {
                        // Black now marks the form as halted, so the next click on this item takes
                        // the enable path.
                        this.m_lsvForms.SelectedItems[0].ForeColor = Color.Black;
                        this.cmdHalt.Text = "启 用";
                    }
                }
            }
            else
            {//审核状态（已经审核过了）
                if (MessageBox.Show("是否启用" + this.m_lsvForms.SelectedItems[0].Text + "表单", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {//启用操作
                    clsCustom_SubmitValue l_objSubmitFormValue =
                        this.m_lsvForms.SelectedItems[0].Tag as clsCustom_SubmitValue;
                    long l_lngRes = 0;
                    Inf_clsCustomFormServ l_proxyCustomFormServ = null;
                    try
                    {
                        l_proxyCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                        l_lngRes = l_proxyCustomFormServ.m_lngEnableSubmitForm(
                            l_objSubmitFormValue.m_intFormID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception err)
                    {
                        clsLogText log = new clsLogText();
                        log.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + err.Message);
                    }
                    finally
                    {
                        if (l_proxyCustomFormServ != null)
                        {
                            l_proxyCustomFormServ = null;
                        }
                    }
                    if (l_lngRes > 0)
                    {
                        // Green sends the next click back to the halt path, and
                        // m_lsvForms_SelectedIndexChanged shows the halt caption for it.
                        this.m_lsvForms.SelectedItems[0].ForeColor = Color.Green;
                        this.cmdHalt.Text = "停 用";
                    }
                }
            }
        }
        /// <summary>
        /// 选择改变
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void m_lsvForms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no selection, the buttons keep their previous state and caption.
            if (this.m_lsvForms.SelectedItems.Count > 0)
            {
                // Halt/enable is enabled only for submitted forms and Delete only for unsubmitted
                // ones, matching the type checks in their handlers.
                this.cmdHalt.Enabled =this.m_lsvForms.SelectedItems[0].Tag is clsCustom_SubmitValue;
                this.m_cmdDelete.Enabled = this.m_lsvForms.SelectedItems[0].Tag is clsCustom_UnSubmitValue;
                // Uses the same black/non-black test as cmdHalt_Click, so the caption always names
                // the action that clicking will perform.
                if (this.m_lsvForms.SelectedItems[0].ForeColor == Color.Black)
                {
                    this.cmdHalt.Text = "启 用";
                }
                else
                {
                    this.cmdHalt.Text = "停 用";
                }
            }             
        }
        /// <summary>
        /// 自动调整当前列宽度
        /// </summary>
        /// <param name="sender">引发对象</param>
        /// <param name="e">事件参数</param>
        private void frmUnSubmitForms_SizeChanged(object sender, EventArgs e)
        {
            // Re-fits the column after every resize so it keeps filling the list's width, using
            // the same two steps as the Load handler.
            this.m_lsvForms.Columns[0].Width = -2;
            this.m_lsvForms.Columns[0].Width = this.m_lsvForms.Columns[0].Width - 2;
        }
    }
}
