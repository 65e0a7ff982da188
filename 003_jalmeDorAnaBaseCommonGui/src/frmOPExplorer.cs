/*
 * Shows a docked panel that sorts operations into three navigation panels: 术前, 术中 and 术后. The form
 * never queries data itself. Refresh raises RefreshButtonClicked with the chosen comparison symbol
 * and date, and operations come in through m_mthSetOperation. That method caches the list so the
 * "我的手术" checkbox can rebuild the panels from it. It creates one checkable button per operation,
 * each tagged with its clsOperation. A click records SelectedOperation and raises ItemClicked. The
 * panels exist only after the Load handler has run, so m_mthSetOperation and m_mthMove depend on
 * Load coming first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Control.NavigationPane;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using ToolStripPanel = jalmeDor.Ana.Control.ToolStripPanel;
namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 手术管理器
    /// </summary>
    public class frmOPExplorer : DockContent
    {
        /// <summary>
        /// 点击刷新按钮的代理事件
        /// </summary>
        public EventHandler<QueryEventArgs> RefreshButtonClicked;

        /// <summary>
        /// 麻醉记录表
        /// </summary>
        private List<clsOperation> m_lstOperation;

        /// <summary>
        /// 点击了麻醉记录的代理事件
        /// </summary>
        public EventHandler<ItemClickedEventArgs> ItemClicked;

        /// <summary>
        /// 存放所有的术中术前术后按钮
        /// </summary>
        private List<ToolStripButton> m_lstButtons = new List<ToolStripButton>();

        /// <summary>
        /// 当前操作的病人
        /// </summary>
        private clsOperation m_SelectedOperation;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip m_ctlMainBar;
        private System.Windows.Forms.DateTimePicker m_dtpQuery;
        private System.Windows.Forms.ToolStripComboBox m_ctlSymbol;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckBox m_chkMine;
        private System.Windows.Forms.ToolStrip m_ctlSerchBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_cmdRefresh;
        private NavigateBar m_ctlOperationBar;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOPExplorer()
        {
            InitializeComponent();
            // DateTimePicker and CheckBox are not ToolStripItems, so each is wrapped in a
            // ToolStripControlHost. Inserting at index 1 places each one after its bar's first
            // designer item.
            m_ctlMainBar.Items.Insert(1, new ToolStripControlHost(m_dtpQuery));
            m_ctlSerchBar.Items.Insert(1, new ToolStripControlHost(m_chkMine));
            // The combo is a DropDownList holding only "=" and ">", so "=" is chosen as the
            // default symbol passed in QueryEventArgs.
            m_ctlSymbol.Text = "=";
            // Sets the auto-hide size from the form's current width, so an auto-hidden panel
            // slides out at that width.
            this.AutoHidePortion = Width;

        }

        /// <summary>
        /// 点击刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdRefresh_Click(object sender, System.EventArgs e)
        {
            // Refreshing only raises the event; the panels keep their buttons until
            // m_mthSetOperation is called again.
            m_mthRefresh();
        }

        /// <summary>
        /// 只显示我的手术
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkMine_CheckedChanged(object sender, EventArgs e)
        {
            // Refilters the cached list. Before any list has arrived, m_lstOperation is null and
            // the call returns at the guard without changing anything.
            m_mthSetOperation(m_lstOperation);
        }

        /// <summary>
        /// 将查询到的手术显示到检索栏里
        /// </summary>
        /// <param name="p_lstOperation"></param>
        public void m_mthSetOperation(List<clsOperation> p_lstOperation)
        {
            // A null list leaves the previous cache and the shown buttons as they are.
            if (p_lstOperation == null)
            {
                return;
            }
            m_lstOperation = p_lstOperation;
            // Clearing here keeps tsButton_Click's uncheck loop limited to buttons that are
            // currently shown.
            m_lstButtons.Clear();
            ToolStripButton objTsButton = null;
            ToolStripPanel objToolStripPanel = null;
            // Every panel is emptied first, so a rebuild never doubles up buttons from the
            // previous list.
            foreach (NavigateBarButton objNavigateBarButton in m_ctlOperationBar.NavigateBarButtons)
            {
                objToolStripPanel = objNavigateBarButton.RelatedControl as ToolStripPanel;
                if (objToolStripPanel != null)
                {
                    objToolStripPanel.Items.Clear();
                }
            }
            foreach (clsOperation objOperation in p_lstOperation)
            {
                // With the checkbox cleared, every operation is shown. With it checked, only
                // operations that m_blnIsMyOperation accepts are shown.
                if (!m_chkMine.Checked || m_blnIsMyOperation(objOperation))
                {
                    objTsButton = new ToolStripButton();
                    objTsButton.Tag = objOperation;
                    objTsButton.Font = new System.Drawing.Font("微软雅黑", 9f);
                    // Pads the name to 4 characters and the sex to 2, left aligned. For example,
                    // name "AB", sex "M" and 2 March 14:30 give "AB   M  03-02 14:30".
                    objTsButton.Text = string.Format("{0, -4} {1, -2} {2:MM-dd HH:mm}", objOperation.m_objPatient.m_strName, objOperation.m_objPatient.m_strSex, objOperation.m_objRequisition.m_dtmOperationDate);
                    objTsButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    objTsButton.CheckOnClick = true;
                    objTsButton.TextAlign = ContentAlignment.MiddleLeft;
                    // The tooltip adds the inpatient ID and the operation name to the fields shown
                    // in the label.
                    objTsButton.ToolTipText = string.Format("{0, -4} {1, -2} {2, -2} {3, -2} {4:MM-dd HH:mm}", objOperation.m_objPatient.m_strName, objOperation.m_objPatient.m_strSex, objOperation.m_objRequisition.m_strInPatientID, objOperation.m_objRequisition.m_strOperationName, objOperation.m_objRequisition.m_dtmOperationDate);
                    objTsButton.Click += tsButton_Click;
                    // m_intStatus is used directly as a panel index. Load adds the panels in the
                    // order 0 术前, 1 术中, 2 术后, so the status must fall in that range.
                    objToolStripPanel = m_ctlOperationBar.NavigateBarButtons[objOperation.m_intStatus].RelatedControl as ToolStripPanel;
                    if (objToolStripPanel != null)
                    {
                        objToolStripPanel.Items.Add(objTsButton);
                        // A separator follows each button, but only the button itself is tracked
                        // in m_lstButtons.
                        objToolStripPanel.Items.Add(new ToolStripSeparator());
                        m_lstButtons.Add(objTsButton);
                    }
                }
            }
        }

        /// <summary>
        /// 设置选中的按钮
        /// </summary>
        /// <param name="p_intIndex"></param>
        public void m_mthSetSelectedButton(int p_intIndex)
        {
            // Indexes at or beyond the panel count are ignored, leaving the current selection
            // unchanged.
            if (m_ctlOperationBar.NavigateBarButtons.Count > p_intIndex)
            {
                m_ctlOperationBar.SelectedButton = m_ctlOperationBar.NavigateBarButtons[p_intIndex];
            }
        }

        /// <summary>
        /// 移动手术到相应的面板
        /// </summary>
        /// <param name="p_intAneID"></param>
        public void m_mthMove(int p_intAneID, int p_intPanelIndex)
        {
            // A destination past the last panel makes the move a no-op.
            if (m_ctlOperationBar.NavigateBarButtons.Count <= p_intPanelIndex)
            {
                return;
            }
            ToolStripPanel objToolStripPanel = null;
            clsOperation objOperation = null;
            foreach (NavigateBarButton objNavigateBarButton in m_ctlOperationBar.NavigateBarButtons)
            {
                objToolStripPanel = objNavigateBarButton.RelatedControl as ToolStripPanel;
                if (objToolStripPanel != null)
                {
                    foreach (ToolStripItem objToolStripItem in objToolStripPanel.Items)
                    {
                        objOperation = objToolStripItem.Tag as clsOperation;
                        // Operations are matched by m_intAnasthesiaID, and only the first match
                        // found across the panels is moved.
                        if (objOperation != null && objOperation.m_intAnasthesiaID == p_intAneID)
                        {
                            // Removing from Items while it is being enumerated works only because
                            // the method returns straight after, without advancing the
                            // enumeration.
                            objToolStripPanel.Items.Remove(objToolStripItem);
                            objToolStripPanel = m_ctlOperationBar.NavigateBarButtons[p_intPanelIndex].RelatedControl as ToolStripPanel;
                            objToolStripPanel.Items.Add(objToolStripItem);
                            // Switches the bar to the destination panel so the moved button is
                            // visible. The operation's m_intStatus is not changed here.
                            this.m_mthSetSelectedButton(p_intPanelIndex);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取选择的手术
        /// </summary>
        public clsOperation SelectedOperation
        {
            get { return m_SelectedOperation; }
        }

        /// <summary>
        /// Carries the operation whose button was clicked to ItemClicked subscribers.
        /// </summary>
        public class ItemClickedEventArgs : EventArgs
        {
            //点击的麻醉记录
            private clsOperation m_operation;

            /// <summary>
            /// 取得选中的项目
            /// </summary>
            /// <value>The selected item.</value>
            public clsOperation SelectedItem
            {
                get { return m_operation; }
            }

            public ItemClickedEventArgs(clsOperation p_objOperation)
            {
                this.m_operation = p_objOperation;
            }
        }

        /// <summary>
        /// 当前操作的麻醉手术是否是自己的手术
        /// </summary>
        /// <param name="p_objOperation"></param>
        /// <returns></returns>
        private bool m_blnIsMyOperation(clsOperation p_objOperation)
        {
            // Returns true when any signer on the requisition has controlName "麻醉医师" and the same
            // employee ID as the globally logged-in employee. It returns false when no signer
            // matches.
            foreach (Emr.ValueObject.clsEmrSigns_VO objSigner in p_objOperation.m_objRequisition.objSignerArr)
            {
                if (objSigner.controlName == "麻醉医师" && objSigner.objEmployee.m_strEMPID_CHR == clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 点击后将按钮设为选中并且传递到事件处理函数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsButton_Click(object sender, EventArgs e)
        {
            // Only buttons created in m_mthSetOperation are wired to this handler, so the sender
            // is always such a button.
            ToolStripButton tsButton = (ToolStripButton)sender;
            // Unchecking every tracked button and then checking the clicked one gives single
            // selection. It also overrides CheckOnClick's toggle, so clicking an already checked
            // button keeps it checked.
            foreach (ToolStripButton item in m_lstButtons)
            {
                item.CheckState = CheckState.Unchecked;
            }
            tsButton.CheckState = CheckState.Checked;
            // SelectedOperation is updated only when ItemClicked has a subscriber. Without one,
            // the button still shows as checked but the property keeps its old value.
            if (ItemClicked != null)
            {
                m_SelectedOperation = (clsOperation)tsButton.Tag;
                ItemClickedEventArgs args = new ItemClickedEventArgs(m_SelectedOperation);
                ItemClicked(this, args);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void m_mthRefresh()
        {
            // With no subscriber, refresh does nothing.
            if (RefreshButtonClicked != null)
            {
                // Sends the combo text ("=" or ">") and the picker's full DateTime value, time
                // part included.
                QueryEventArgs args = new QueryEventArgs(m_ctlSymbol.Text, m_dtpQuery.Value);
                RefreshButtonClicked(this, args);
            }

        }

        /// <summary>
        /// Builds the three panels in a fixed order, and that order defines the status-to-panel
        /// mapping used by m_mthSetOperation.
        /// </summary>
        private void frmOperationExplorer_Load(object sender, EventArgs e)
        {
            m_ctlOperationBar.NavigateBarColorTable = NavigateBarColorTable.SystemColor;
            NavigateBarButton objNavigateBarButton = new NavigateBarButton();
            ToolStripPanel objToolStripPanel = new ToolStripPanel();
            objNavigateBarButton.RelatedControl = objToolStripPanel;
            objNavigateBarButton.Caption = "术前";
            objNavigateBarButton.Font = new System.Drawing.Font("微软雅黑", 9f);
            objNavigateBarButton.Key = objNavigateBarButton.Caption;
            objNavigateBarButton.IsShowCaption = true;
            objNavigateBarButton.IsShowCaptionDescription = false;
            objNavigateBarButton.IsAlwaysDisplayed = true;
            m_ctlOperationBar.NavigateBarButtons.Add(objNavigateBarButton);
            objNavigateBarButton = new NavigateBarButton();
            objToolStripPanel = new ToolStripPanel();
            objNavigateBarButton.RelatedControl = objToolStripPanel;
            objNavigateBarButton.Caption = "术中";
            objNavigateBarButton.Font = new System.Drawing.Font("微软雅黑", 9f);
            objNavigateBarButton.Key = objNavigateBarButton.Caption;
            objNavigateBarButton.IsShowCaption = true;
            objNavigateBarButton.IsShowCaptionDescription = false;
            objNavigateBarButton.IsAlwaysDisplayed = true;
            m_ctlOperationBar.NavigateBarButtons.Add(objNavigateBarButton);
            objNavigateBarButton = new NavigateBarButton();
            objToolStripPanel = new ToolStripPanel();
            objNavigateBarButton.RelatedControl = objToolStripPanel;
            objNavigateBarButton.Caption = "术后";
            objNavigateBarButton.Font = new System.Drawing.Font("微软雅黑", 9f);
            objNavigateBarButton.Key = objNavigateBarButton.Caption;
            objNavigateBarButton.IsShowCaption = true;
            objNavigateBarButton.IsShowCaptionDescription = false;
            objNavigateBarButton.IsAlwaysDisplayed = true;
            m_ctlOperationBar.NavigateBarButtons.Add(objNavigateBarButton);
            // All three panels are shown as buttons, none collapsed into the overflow.
            m_ctlOperationBar.NavigateBarDisplayedButtonCount = 3;

            // Runs the first query through the same path as the refresh button, once the panels
            // exist to receive the results.
            this.m_cmdRefresh_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing explicitly, then lets the
            // base dock content release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The picker and checkbox are not added to Controls here, because the
        /// constructor hosts them inside the toolbars.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOPExplorer));
            this.m_ctlMainBar = new System.Windows.Forms.ToolStrip();
            this.m_ctlSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_dtpQuery = new System.Windows.Forms.DateTimePicker();
            this.m_chkMine = new System.Windows.Forms.CheckBox();
            this.m_ctlSerchBar = new System.Windows.Forms.ToolStrip();
            this.m_cmdRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ctlOperationBar = new NavigateBar();
            this.m_ctlMainBar.SuspendLayout();
            this.m_ctlSerchBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlMainBar
            // 
            this.m_ctlMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ctlSymbol,
            this.toolStripSeparator2});
            this.m_ctlMainBar.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainBar.Name = "m_ctlMainBar";
            this.m_ctlMainBar.Size = new System.Drawing.Size(240, 25);
            this.m_ctlMainBar.TabIndex = 1;
            this.m_ctlMainBar.Text = "MainToolBar";
            // 
            // m_ctlSymbol
            // 
            this.m_ctlSymbol.AutoSize = false;
            this.m_ctlSymbol.DropDownHeight = 105;
            this.m_ctlSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctlSymbol.DropDownWidth = 35;
            this.m_ctlSymbol.IntegralHeight = false;
            this.m_ctlSymbol.Items.AddRange(new object[] {
            "=",
            ">"});
            this.m_ctlSymbol.Name = "m_ctlSymbol";
            this.m_ctlSymbol.Size = new System.Drawing.Size(35, 20);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_dtpQuery
            // 
            this.m_dtpQuery.Location = new System.Drawing.Point(84, 2);
            this.m_dtpQuery.Name = "m_dtpQuery";
            this.m_dtpQuery.Size = new System.Drawing.Size(120, 21);
            this.m_dtpQuery.TabIndex = 2;
            // 
            // m_chkMine
            // 
            this.m_chkMine.AutoSize = true;
            this.m_chkMine.BackColor = System.Drawing.Color.Transparent;
            this.m_chkMine.Location = new System.Drawing.Point(195, 5);
            this.m_chkMine.Name = "m_chkMine";
            this.m_chkMine.Size = new System.Drawing.Size(72, 16);
            this.m_chkMine.TabIndex = 2;
            this.m_chkMine.Text = "我的手术";
            this.m_chkMine.UseVisualStyleBackColor = false;
            this.m_chkMine.CheckedChanged += new System.EventHandler(this.m_chkMine_CheckedChanged);
            // 
            // m_ctlSerchBar
            // 
            this.m_ctlSerchBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdRefresh,
            this.toolStripSeparator3});
            this.m_ctlSerchBar.Location = new System.Drawing.Point(0, 25);
            this.m_ctlSerchBar.Name = "m_ctlSerchBar";
            this.m_ctlSerchBar.Size = new System.Drawing.Size(240, 25);
            this.m_ctlSerchBar.TabIndex = 2;
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRefresh.Image")));
            this.m_cmdRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(49, 22);
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_ctlOperationBar
            // 
            this.m_ctlOperationBar.AlwaysUseSystemColors = false;
            this.m_ctlOperationBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlOperationBar.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_ctlOperationBar.CollapsedScreenWidth = 150;
            this.m_ctlOperationBar.CollapsibleWidth = 87;
            this.m_ctlOperationBar.DisplayedButtonCount = 0;
            this.m_ctlOperationBar.IsAutoResize = false;
            this.m_ctlOperationBar.IsCollapseScreenShowOnButtonSelect = true;
            this.m_ctlOperationBar.IsCollapsible = false;
            this.m_ctlOperationBar.IsShowCollapsibleScreen = true;
            this.m_ctlOperationBar.Location = new System.Drawing.Point(0, 50);
            this.m_ctlOperationBar.MinimumSize = new System.Drawing.Size(32, 100);
            this.m_ctlOperationBar.Name = "m_ctlOperationBar";
            this.m_ctlOperationBar.NavigateBarColorTable = ((NavigateBarColorTable)(resources.GetObject("m_ctlOperationBar.NavigateBarColorTable")));
            this.m_ctlOperationBar.NavigateBarDisplayedButtonCount = 0;
            this.m_ctlOperationBar.SelectedButton = null;
            this.m_ctlOperationBar.Size = new System.Drawing.Size(240, 530);
            this.m_ctlOperationBar.TabIndex = 3;
            // 
            // frmOPExplorer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(240, 580);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_ctlOperationBar);
            this.Controls.Add(this.m_ctlSerchBar);
            this.Controls.Add(this.m_ctlMainBar);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOPExplorer";
            this.ShowHint = DockState.DockLeft;
            this.Text = "手术管理器";
            this.Load += new System.EventHandler(this.frmOperationExplorer_Load);
            this.m_ctlMainBar.ResumeLayout(false);
            this.m_ctlMainBar.PerformLayout();
            this.m_ctlSerchBar.ResumeLayout(false);
            this.m_ctlSerchBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Immutable pair of comparison symbol and date, handed to RefreshButtonClicked subscribers.
    /// </summary>
    public class QueryEventArgs : EventArgs
    {
        /// <summary>
        /// 符号
        /// </summary>
        private string m_strSymbol;
        /// <summary>
        /// 查询日期
        /// </summary>
        private DateTime m_dtmQueryDate;

        public QueryEventArgs(string p_strSymbol, DateTime p_dtmQuery)
        {
            this.m_strSymbol = p_strSymbol;
            this.m_dtmQueryDate = p_dtmQuery;
        }

        public string Symbol
        {
            get { return m_strSymbol; }
        }

        public DateTime QueryDate
        {
            get { return m_dtmQueryDate; }
        }
    }
}
