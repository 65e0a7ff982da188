/*
 * Runs the designer surface of the custom form editor. It owner-draws the tab headers, shows one
 * tool panel at a time, and adds controls to the selected tab page. It also selects, drags,
 * nudges, aligns and deletes controls, saves the layout, and resets print state. Selected controls
 * live in the shared list m_arlCtlObj: mouse-down fills it through m_mthSelectMulCtls, mouse-move
 * turns the drag into outline rectangles in m_rtgMoves, and mouse-up applies the offset through
 * m_mthCtlLocation after m_mthRememberControlState has recorded the selection. Drawing is
 * indirect: handlers set the mode string m_strRecType and invalidate the selected tab, and
 * m_mthEditor_Paint switches on that mode. ctlSourceGrid controls are special-cased so that only a
 * 15x15 area at their top-left corner starts selection and dragging.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmUserDefinedEditor : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 页签头重绘
        /// <summary>
        /// Repaints every tab header on each call, not just the item in e.Index. The selected page
        /// gets a white header with coloured text, other pages get a gray header with white text,
        /// and the strip to the right of the last tab is then filled light gray.
        /// </summary>
        private void m_tabEditor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ctlTabControls tabControl1 = (ctlTabControls)sender;
            SolidBrush b = new SolidBrush(Color.White);
            SolidBrush orange = new SolidBrush(Color.Orange);
            SolidBrush gray = new SolidBrush(Color.DarkGray);
            SolidBrush mColor = new SolidBrush(ColorTranslator.FromHtml("246,143,55"));
            SolidBrush spb = new SolidBrush(Color.FromArgb(243, 243, 243));
            // An 8 px pen is centred on the line, so the later gray fill covers its inner half and
            // only a 4 px divider remains left of each unselected tab.
            Pen drLine = new Pen(Color.LightGray, 8f);
            // Rectangle of the last tab, which anchors the filler strip drawn after the loop.
            Rectangle selRect2 = tabControl1.GetTabRect(tabControl1.TabCount - 1);

            int headerWidth = 0;
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                // Gives the same value on every pass: item width times page count. For example,
                // 120 px items and 3 pages give 360.
                headerWidth = tabControl1.ItemSize.Width * tabControl1.TabPages.Count;
                if (tabControl1.SelectedIndex == i)
                {
                    Rectangle selRect = tabControl1.GetTabRect(i);
                    // The selected header is filled at its own tab position, 4 px wider and 6 px
                    // taller than its tab rectangle.
                    selRect = new Rectangle(selRect.Location, new Size(selRect.Width + 4, selRect.Height + 6));
                    // Filled before the text is drawn, so the caption sits on top of the
                    // background, centred by drawFormat.
                    e.Graphics.FillRectangle(b, selRect);
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, new Font("微软雅黑", 12), mColor, selRect, drawFormat);
                }
                else
                {
                    Rectangle selRect = tabControl1.GetTabRect(i);
                    e.Graphics.DrawLine(drLine, new Point(selRect.X, selRect.Y), new Point(selRect.X, selRect.Y + selRect.Height));
                    e.Graphics.FillRectangle(gray, selRect);
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, new Font("微软雅黑", 12), b, selRect, drawFormat);
                }
            }

            Point location = tabControl1.Location;
            location = new Point(location.X + headerWidth, location.Y);
            // Filler width is the control's Right minus (Left + headerWidth). With Left 0, Right
            // 832 and headerWidth 360 that is 472 px, and the strip is 6 px taller than the last
            // tab so it covers the same bleed as the selected header.
            int left = tabControl1.Left + headerWidth;
            int right = tabControl1.Right;
            int height = selRect2.Height;
            Rectangle rect = new Rectangle(selRect2.X + selRect2.Width, selRect2.Y - 3, right - left, height + 6);
            e.Graphics.FillRectangle(spb, rect);
        }
        #endregion
        /// <summary>
        /// Entry point that runs the editor as a standalone Windows Forms application.
        /// </summary>
        public static void Main()
        {
            Application.Run(new frmUserDefinedEditor());
        }

        #region 页面初始化
        /// <summary>
        /// The config tool and control factory are created before the layout and context menu are
        /// set up. Each existing tab page then gets its own clsCareTaker in its Tag, and the first
        /// page's caretaker is cached in m_objCareTaker. At least one tab page is required; with
        /// none, SelectedTab is null and the Tag access throws.
        /// </summary>
        private void m_mthInit()
        {
            this.StartPosition = FormStartPosition.CenterScreen;

            m_objConfigXmlTool = new clsConfigXmlTool();
            m_objControlFactory = new clsGenerateControlFactory();
            m_mthSetCurGUIXml();////页面布局初始化

            m_mthInitContext(); ////上下文菜单初始化

            // The caretaker is tied to its page, so switching pages must switch m_objCareTaker to
            // that page's Tag.
            foreach (TabPage page in m_tabEditor.TabPages)
            {
                clsCareTaker careTaker = new clsCareTaker(page);
                page.Tag = careTaker;
                m_mthTabPagesEvent(page);
            }

            m_tabEditor.SelectedIndex = 0;
            m_objCareTaker = m_tabEditor.SelectedTab.Tag as clsCareTaker;
        }
        #endregion
        /// <summary>
        /// One handler serves all five menu buttons by switching on the sender's Name; any other
        /// name does nothing.
        /// </summary>
        private void m_cmdToolbox_Click(object sender, System.EventArgs e)
        {
            Control btnObj = (Control)sender;
            switch (btnObj.Name)
            {
                case "m_cmdFile":
                    this.m_mthShowFile();
                    break;
                case "m_cmdEdit":
                    this.m_mthShowEdit();
                    break;
                case "m_cmdToolbox":
                    this.m_mthShowToolbox();
                    break;
                case "m_cmdProperty":
                    this.m_mthShowProperty();
                    break;
                case "m_cmdFormat":
                    this.m_mthShowFormat();
                    break;
            }
        }

        /// <summary>
        /// 隐藏菜单项
        /// </summary>
        private void m_mthHideMenu()
        {
            // Hides all five panels; clicking the editor surface calls this.
            this.m_grbFile.Visible = false;
            this.m_grbToolbox.Visible = false;
            this.m_ppgProperty.Visible = false;
            this.m_grbFormat.Visible = false;
            this.m_grbEdit.Visible = false;
        }

        /// <summary>
        /// 显示菜单项
        /// </summary>
        private void m_mthShowFile()
        {
            // Each Show method toggles its own panel and forces the other four hidden, so at most
            // one panel is visible and a second click on the same button closes it.
            this.m_grbFile.Visible = ! this.m_grbFile.Visible;
            this.m_grbFile.BringToFront();

            this.m_grbToolbox.Visible = false;
            this.m_ppgProperty.Visible = false;
            this.m_grbFormat.Visible = false;
            this.m_grbEdit.Visible = false;
        }
        private void m_mthShowToolbox()
        {
            this.m_grbToolbox.Visible = !this.m_grbToolbox.Visible;
            this.m_grbToolbox.BringToFront();

            this.m_ppgProperty.Visible = false;
            this.m_grbFormat.Visible = false;
            this.m_grbFile.Visible = false;
            this.m_grbEdit.Visible = false;
        }
        private void m_mthShowProperty()
        {
            this.m_ppgProperty.Visible = !this.m_ppgProperty.Visible;
            this.m_ppgProperty.BringToFront();
                       
            this.m_grbToolbox.Visible = false;
            this.m_grbFormat.Visible = false;
            this.m_grbFile.Visible = false;
            this.m_grbEdit.Visible = false;
        }
        private void m_mthShowFormat()
        {
            this.m_grbFormat.Visible = !this.m_grbFormat.Visible;
            this.m_grbFormat.BringToFront();
                       
            this.m_ppgProperty.Visible = false;
            this.m_grbToolbox.Visible = false;
            this.m_grbFile.Visible = false;
            this.m_grbEdit.Visible = false;
        }

        /// <summary>
        /// 显示菜单项
        /// </summary>
        private void m_mthShowEdit()
        {
            this.m_grbEdit.Visible = !this.m_grbEdit.Visible;
            this.m_grbEdit.BringToFront();

            this.m_ppgProperty.Visible = false;
            this.m_grbToolbox.Visible = false;
            this.m_grbFile.Visible = false;
            this.m_grbFormat.Visible = false;
        }

        /// <summary>
        /// Puts the clicked object into the property grid for editing.
        /// </summary>
        private void frmUserDefinedEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_ppgProperty.SelectedObject = sender;
        }

        private void m_cmdOpen_Click(object sender, System.EventArgs e)
        {
            //读取本机断记录的布局
            string strPromptToSave = m_strIfGUIChanged();
            // A non-empty string means the layout has unsaved changes. Yes saves first by calling
            // the save handler with null arguments, Cancel aborts the open, and No discards the
            // changes and continues.
            if (strPromptToSave != "")
            {
                DialogResult diaRes = MessageBox.Show(strPromptToSave + c_strPromptForSave, "", MessageBoxButtons.YesNoCancel);
                if (diaRes == DialogResult.Yes)
                    this.m_cmdSave_Click(null, null);
                else if (diaRes == DialogResult.Cancel)
                    return;
            }
            // The dialog receives this form and the tab control so the chosen layout can be loaded
            // into them.
            using (frmUnSubmitForms frmUnSubmitForms1 = new jalmeDor.Pub.CustomForm.Gui.frmUnSubmitForms(this, m_tabEditor))
            {
                frmUnSubmitForms1.ShowDialog();
            }
        }

        //控件添加方法
        private void m_mthAddControl(Control ctlObj)
        {
            // Order matters: the control is named, placed on the selected page and wired for
            // dragging, and only then recorded through m_mthRemberAddOrRemove. ctlSourceGrid is
            // excluded from the shared context menu.
            clsAddControls objAddControls = new clsAddControls();
            ctlObj.Name = objAddControls.m_strGetCtlName(ctlObj);
            objAddControls.m_mthAddDefineControl(this.m_tabEditor.SelectedTab, ctlObj);
            this.m_mthAddCtlEvent(ctlObj);
            if (ctlObj.GetType().Name != "ctlSourceGrid")
            {
                ctlObj.ContextMenu = m_ctmContext;//右键菜单
            }
            this.m_mthRemberAddOrRemove(new Control[] { ctlObj });
        }
        /// <summary>
        /// Same sequence as the overload above, but the control is placed at the given point
        /// instead of the default position.
        /// </summary>
        private void m_mthAddControl(Control ctlObj, Point p_ptLocation)
        {
            clsAddControls objAddControls = new clsAddControls();
            ctlObj.Name = objAddControls.m_strGetCtlName(ctlObj);
            objAddControls.m_mthAddDefineControl(this.m_tabEditor.SelectedTab, ctlObj, p_ptLocation);
            this.m_mthAddCtlEvent(ctlObj);
            Type cltType = ctlObj.GetType();
            if (cltType.Name != "ctlSourceGrid")
            {
                ctlObj.ContextMenu = m_ctmContext;////右键菜单
            }
            this.m_mthRemberAddOrRemove(new Control[] { ctlObj });
        }

        /// <summary>
        /// : 给添加进来的控件增加事件
        /// </summary>
        /// <param name="ctlObj"></param>
        public void m_mthAddCtlEvent(Control ctlObj)
        {
            // Every control gets the drag handlers. The property-change event is subscribed only
            // when the exact runtime type name matches a case, so a subclass or an unlisted type
            // is still draggable but raises no property-change notice here.
            ctlObj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_mthDownControl);
            ctlObj.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_mthMoveChoiceControl);
            ctlObj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_mthUpControl);
            EventHandler evtOnProperyChange = new EventHandler(Control_OnPropertyChange);
            switch (ctlObj.GetType().Name)
            {
                case "ctlSourceGrid":
                    ((ctlSourceGrid)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlListView":
                    ((ctlListView)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlPanelBox":
                    ((ctlPanelBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlRadioBox":
                    ((ctlRadioBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlRadioList":
                    ((ctlRadioList)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlCheckBox":
                    ((ctlCheckBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlDateTimePicker":
                    ((ctlDateTimePicker)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlHGroupBox":
                    ((ctlHGroupBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlLabel":
                    ((ctlLabel)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlRichTextBox":
                    ((ctlRichTextBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlVGroupBox":
                    ((ctlVGroupBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlComboBox":
                    ((ctlComboBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlLinkLableTextBox":
                    ((ctlLinkLableTextBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlRichTextBox_DS":
                    ((ctlRichTextBox_DS)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlSignButton":
                    ((ctlSignButton)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
                case "ctlPictureBox":
                    ((ctlPictureBox)ctlObj).m_evtOnPropertyChange += evtOnProperyChange;
                    break;
            }
        }

        //鼠标控制控件的上上下左右移动
        #region 鼠标事件
        private void m_mthDownControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // For a grid, only a press inside the 15x15 area at its top-left, in grid coordinates,
            // starts selection. For example, (10,4) selects and (40,4) drops the grid from the
            // selection. The press point is kept in m_GridMouseX/Y so the move and up handlers can
            // repeat the test.
            if (sender as ctlSourceGrid != null)
            {
                m_GridMouseX = e.X;
                m_GridMouseY = e.Y;
                Point pointGrid = new Point(m_GridMouseX, m_GridMouseY);
                Rectangle rectGrid = new Rectangle(0, 0, 15, 15);

                if (rectGrid.Contains(pointGrid))
                {
                    m_intStartX = e.X;
                    m_intStartY = e.Y;
                    this.m_mthSelectMulCtls(sender);
                    m_intClicks = e.Clicks;
                }
                else
                {
                    m_arlCtlObj.Remove((Control)sender);
                }
            }
            else
            {
                m_intStartX = e.X;
                m_intStartY = e.Y;
                this.m_mthSelectMulCtls(sender);
                m_intClicks = e.Clicks;
            }
        }

        /// <summary>
        /// With an empty selection the sender is simply added. Otherwise the loop decides on its
        /// first pass: with Ctrl held the sender's membership is toggled, and without Ctrl a click
        /// on an unselected control replaces the selection. A click on an already selected control
        /// leaves the group intact so the whole group can be dragged.
        /// </summary>
        private void m_mthSelectMulCtls(Object sender)
        {
            if (m_arlCtlObj.Count == 0)
                m_arlCtlObj.Add(sender);
            else                                                     ////已经选中了一些控件
            {
                for (int i = 0; i < m_arlCtlObj.Count; i++)
                {
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (m_arlCtlObj.Contains(sender))
                        {
                            m_arlCtlObj.Remove(sender);
                            break;
                        }
                        else
                        {
                            m_arlCtlObj.Add(sender);
                            break;
                        }
                    }
                    else
                    {
                        if (!m_arlCtlObj.Contains(sender))
                        {
                            m_arlCtlObj.Clear();
                            m_arlCtlObj.Add(sender);
                            break;
                        }
                    }
                }
            }
            m_mthUpdateSeletedControls();
        }


        /// <summary>
        /// Only switches the paint mode to drawBorder and invalidates; the actual borders are drawn
        /// by the paint handler.
        /// </summary>
        private void m_mthDrawCtlBorderl()
        {
            m_strRecType = "drawBorder";
            m_tabEditor.SelectedTab.Invalidate();
        }
        /// <summary>
        /// With no left button or an empty selection this only gives cursor feedback: a cross over
        /// a grid's corner area, which also sets the moving flag.
        /// </summary>
        private void m_mthMoveChoiceControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_arlCtlObj.Count == 0)
            {
                this.Cursor = Cursors.Default;

                if (sender as ctlSourceGrid != null)
                {
                    Point pointGrid = ((ctlSourceGrid)sender).Location;
                    Rectangle rectGrid = new Rectangle(0, 0, 15, 15);
                  
                    if (rectGrid.Contains(e.Location))
                    {
                        this.Cursor = Cursors.Cross;
                        m_blnMovingControl = true;
                    }
                }
            }
            else
            {
                m_blnMovingControl = true;
                ArrayList rtgObj = new ArrayList();
                for (int i = 0; i < m_arlCtlObj.Count; i++)
                {
                    // e and the start point are both in the sender's coordinates and the sender
                    // has not moved yet, so their difference is the drag offset. For example,
                    // start (5,5) and now (25,15) move a control at (100,40) to an outline at
                    // (120,50).
                    int mouseMoveXDesc = e.X - m_intStartX;
                    int mouseMoveYDessc = e.Y - m_intStartY;
                    Control CtlObj = (Control)m_arlCtlObj[i];
                    Rectangle rt = new Rectangle(CtlObj.Left + mouseMoveXDesc, CtlObj.Top + mouseMoveYDessc, CtlObj.Width, CtlObj.Height);
                    rtgObj.Add(rt);
                }
                // A grid whose press fell outside its corner area is dropped again, so dragging
                // the grid body does not move it.
                if (sender as ctlSourceGrid != null)
                {
                    Point pointGrid = new Point(m_GridMouseX, m_GridMouseY);
                    Rectangle rectGrid = new Rectangle(0, 0, 15, 15);
                    if (!rectGrid.Contains(pointGrid))

                    {
                        m_arlCtlObj.Remove((Control)sender);
                    }
                }
                // DrawRectangles needs a typed array; the outlines persist in m_rtgMoves for later
                // repaints.
                m_rtgMoves = (Rectangle[])rtgObj.ToArray(typeof(Rectangle));
                m_strRecType = "moveMulControl";
                m_tabEditor.SelectedTab.Invalidate();
            }
        }


        /// <summary>
        /// Group boxes resize along one axis only, horizontal ones in width and vertical ones in
        /// height. The date picker and combo box keep their size, and other controls resize in both
        /// directions.
        /// </summary>
        private void m_mthReSizeControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Control ctlObj = (Control)sender;
            if (ctlObj.GetType().Name == "ctlHGroupBox")
                ctlObj.Size = new System.Drawing.Size(e.X - m_intStartX + ctlObj.Size.Width, ctlObj.Size.Height);
            else if (ctlObj.GetType().Name == "ctlVGroupBox")
                ctlObj.Size = new System.Drawing.Size(ctlObj.Size.Width, e.Y - m_intStartY + ctlObj.Size.Height);
            else if (ctlObj.GetType().Name == "ctlDateTimePicker")
                ctlObj.Size = new System.Drawing.Size(ctlObj.Width, ctlObj.Height);
            else if (ctlObj.GetType().Name == "ctlComboBox")
                ctlObj.Size = new System.Drawing.Size(ctlObj.Width, ctlObj.Height);
            else
                ctlObj.Size = new System.Drawing.Size(e.X - m_intStartX + ctlObj.Size.Width, e.Y - m_intStartY + ctlObj.Size.Height);
            // Resetting the start point makes the next event's delta incremental. For example,
            // start X 50, e.X 60 and width 200 give width 210, and the start becomes 60.
            m_intStartX = e.X;
            m_intStartY = e.Y;
            m_strRecType = "clearControl";
            m_tabEditor.SelectedTab.Invalidate();
        }

        private void m_mthUpControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {


            // Grids are handled only if their mouse-down was inside the corner area; otherwise
            // they are removed from the selection.
            if (sender as ctlSourceGrid != null)
            {
                Point pointGrid = new Point(m_GridMouseX, m_GridMouseY);
                Rectangle rectGrid = new Rectangle(0, 0, 15, 15);

                if (rectGrid.Contains(pointGrid))
                {
                    Control ctlObj = (Control)sender;
                    m_intEndX = e.X;
                    m_intEndY = e.Y;
                    if (m_blnMovingControl)
                    {
                        if (m_arlCtlObj.Count == 0) return;
                        // The whole selection is recorded before any control moves, then the same
                        // offset is applied to each control.
                        m_mthRememberControlState((Control[])m_arlCtlObj.ToArray(typeof(Control)));
                        for (int i = 0; i < m_arlCtlObj.Count; i++)
                        {
                            int mouseMoveX = e.X - m_intStartX;
                            int mouseMoveY = e.Y - m_intStartY;
                            Control CtlObj = (Control)m_arlCtlObj[i];

                            m_mthCtlLocation(CtlObj, mouseMoveX, mouseMoveY);
                            m_mthDrawCtlBorderl();
                        }
                    }
                    m_blnMovingControl = false;
                    // A single click sends focus to m_txtHandleKeydown; any other click count
                    // focuses the control itself.
                    if (m_intClicks == 1)
                        m_txtHandleKeydown.Focus();
                    else
                        ctlObj.Focus();
                }
                else
                {
                    m_arlCtlObj.Remove((Control)sender);
                }
                
            }
            else
            {
                Control ctlObj = (Control)sender;
                m_intEndX = e.X;
                m_intEndY = e.Y;
                if (m_blnMovingControl)
                {
                    if (m_arlCtlObj.Count == 0) return;
                    // Same record-then-move sequence as the grid branch, for ordinary controls.
                    m_mthRememberControlState((Control[])m_arlCtlObj.ToArray(typeof(Control)));
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                    {
                        int mouseMoveX = e.X - m_intStartX;
                        int mouseMoveY = e.Y - m_intStartY;
                        Control CtlObj = (Control)m_arlCtlObj[i];

                        m_mthCtlLocation(CtlObj, mouseMoveX, mouseMoveY);
                        m_mthDrawCtlBorderl();
                    }
                }
                m_blnMovingControl = false;
                if (m_intClicks == 1)
                    m_txtHandleKeydown.Focus();
                else
                    ctlObj.Focus();
            }
        }

        /// <summary>
        /// The move happens only if the whole control would stay inside the selected tab; otherwise
        /// it does not move at all and is not clamped. For example, tab width 832, Left 800, width
        /// 50 and offset +10 give 860, so the move is rejected.
        /// </summary>
        private void m_mthCtlLocation(Control ctlObj, int intHSpace, int intVSpace)
        {
            if (ctlObj.Left + intHSpace >= 0 && ctlObj.Top + intVSpace >= 0 &&
                ctlObj.Left + ctlObj.Width + intHSpace <= m_tabEditor.SelectedTab.Width
                && ctlObj.Top + ctlObj.Height + intVSpace <= m_tabEditor.SelectedTab.Height)
                ctlObj.Location = new Point(ctlObj.Left + intHSpace, ctlObj.Top + intVSpace);
        }
        /// <summary>
        /// 选中的控件按键时的操作
        /// </summary>
        private void m_mthKeyDownControl(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Arrow keys shift every selected control by 2 px with no bounds check and mark the
            // key handled. Delete here only empties the selection list and returns before the
            // invalidate.
            Control CtlObj = (Control)sender;
            CtlObj.Focus();

            switch (e.KeyCode)
            {
                case Keys.Delete:
                    m_arlCtlObj.Clear();
                    return;
                case Keys.Left:
                    for (int i = 0; i < m_arlCtlObj.Count; i++) ((Control)m_arlCtlObj[i]).Left -= 2;
                    e.Handled = true;
                    break;
                case Keys.Right:
                    for (int i = 0; i < m_arlCtlObj.Count; i++) ((Control)m_arlCtlObj[i]).Left += 2;
                    e.Handled = true;
                    break;
                case Keys.Up:
                    for (int i = 0; i < m_arlCtlObj.Count; i++) ((Control)m_arlCtlObj[i]).Top -= 2;
                    e.Handled = true;
                    break;
                case Keys.Down:
                    for (int i = 0; i < m_arlCtlObj.Count; i++) ((Control)m_arlCtlObj[i]).Top += 2;
                    e.Handled = true;
                    break;
            }
            m_tabEditor.SelectedTab.Invalidate();
        }

        ////删除选择的控件
        private void m_mthDelControl()
        {
            // The selection is recorded before removal. The loop always takes item 0, removes it
            // from the page and releases its name through clsAddControls. With an empty selection,
            // an empty array is recorded and nothing is removed.
            Control[] CtlObj = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            m_mthRemberAddOrRemove(CtlObj);
            while (m_arlCtlObj.Count > 0)
            {
                Control ctlObj = (Control)m_arlCtlObj[0];
                m_tabEditor.SelectedTab.Controls.Remove(ctlObj);
                m_arlCtlObj.RemoveAt(0);
                clsAddControls.m_mthDeleteCtlName(ctlObj.Name);
                m_strRecType = "clearControl";
                m_tabEditor.SelectedTab.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// m_strRecType stays set until another handler changes it, so every repaint of the tab
        /// repeats the last mode; any other value adds no drawing.
        /// </summary>
        private void m_mthEditor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            switch (m_strRecType)
            {
                case "moveMulControl":
                    e.Graphics.DrawRectangles(Pens.Black, m_rtgMoves);
                    break;
                case "clearControl":
                    e.Graphics.Clear(m_tabEditor.SelectedTab.BackColor);
                    break;
                case "drawBorder":
                    this.m_mthDrawSelectedControlsBorder(e);
                    break;
                case "drawSelectArea":
                    this.m_mthDrawSelectedArea(e.Graphics);
                    break;
            }
        }

        /// <summary>
        /// Draws 2 px light-gray bottom and right edges on the menu buttons.
        /// </summary>
        private void ButtunDrawLine(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Button btn = (Button)sender;
            //绘现竖线
            Pen linPen = new Pen(Color.FromArgb(206, 206, 206), (float)2);
            e.Graphics.DrawLine(linPen, new Point(0, btn.Height), new Point(btn.Width, btn.Height));
            e.Graphics.DrawLine(linPen, new Point(btn.Width, 0), new Point(btn.Width, btn.Height));
        }

        /// <summary>
        /// Draws a divider between two stacked buttons at the midpoint of the gap, starting at the
        /// second button's left and spanning the first button's width. For example, bottom 100 and
        /// top 110 put it at y 105. It draws on the parent through CreateGraphics rather than the
        /// paint arguments.
        /// </summary>
        private void DrawArossLne(Button m_one, Button m_two)
        {
            Graphics g = m_one.Parent.CreateGraphics();//创建一个Graphics对象
            int onewidth = m_one.Width;
            Point p = new Point(m_two.Left, m_one.Bottom + (m_two.Top - m_one.Bottom) / 2);
            Point p1 = new Point(m_two.Left + onewidth, m_one.Bottom + (m_two.Top - m_one.Bottom) / 2);
            Pen myPen = new Pen(Color.FromArgb(206, 206, 206), (float)2);
            g.DrawLine(myPen, p, p1);
        }

        /// <summary>
        /// Shared by several panels; it draws all five dividers whichever panel raised the paint.
        /// </summary>
        private void m_grbPaint(object sender, PaintEventArgs e)
        {
            DrawArossLne(m_cmdRightAlign, m_cmdUpAlign);
            DrawArossLne(m_cmdUndo, m_cmdCut);
            DrawArossLne(m_cmdDeletePage, m_cmdOpen);
            DrawArossLne(btnRelevance, m_cmdExit);
            DrawArossLne(m_cmdCheckBox, m_cmdDatePicker);
        }

        /// <summary>
        /// 窗体load方法
        /// </summary>
        private void frmUserDefinedEditor_Load(object sender, System.EventArgs e)
        {
            toolStripSplitButtonBackgroundColor.DropDownOpening += new EventHandler(toolStripSplitButtonBackgroundColorPicker_Show);
            toolStripSplitButtonBackgroundColor.Image = CreateBackgroundImgPicture();
            toolStripSplitButtonForegroundColor.Image = CreateForegroundImgPicture();
            toolStripSplitButtonForegroundColor.DropDownOpening += new EventHandler(toolStripSplitButtonForegroundColorPicker_Show);

            int selectTemp = 0;
            ////控制字体选择时默认微软雅黑
            int colIndex = 0;
            // Lists every installed font family. The selection lands on the matching family if it
            // exists and otherwise stays at index 0.
            foreach (FontFamily f in FontFamily.Families)
            {
                cboSelectFont.Items.Add(f.Name);
                if (f.Name == "微软雅黑")
                {
                    selectTemp = colIndex;
                }
                colIndex++;
            }

            cboSelectFont.SelectedIndex = selectTemp;
            cboSelectFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSelectFont.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSelectFontSize.DataSource = FontSizeName;
            //设置四个交叉按钮默认状态
            ButtonBorderCancel();

            // Keeps the initial scroll position of the container in pt.
            pt = new Point(this.m_pnlContainer.AutoScrollPosition.X, this.m_pnlContainer.AutoScrollPosition.Y);

            //滚动条相关
            m_grbEditorArea.Width = m_grbEditorArea.Width - 42;
            Point pointSbar = new Point(m_grbEditorArea.Right + 2, m_grbEditorArea.Top + 54);
            customScrollbar.Location = pointSbar;
            customScrollbar.Minimum = 0;
            customScrollbar.Maximum = m_pnlContainer.DisplayRectangle.Height;

            // Uses integer division. For example, Maximum 1200, bar height 400 and panel height
            // 600 give 3 + 600 = 603.
            customScrollbar.LargeChange = customScrollbar.Maximum / (customScrollbar.Height) + m_pnlContainer.Height;

            customScrollbar.SmallChange = 15;
            // AutoScrollPosition.Y is negative when scrolled, so its absolute value is the
            // scrollbar position.
            customScrollbar.Value = Math.Abs(this.m_pnlContainer.AutoScrollPosition.Y);
            // Captures the scrollbar's Left before it is later reset to 920.
            customScrollbarX = customScrollbar.Left;

            customScrollbar.BringToFront();
            ctlPanelForGrid2.BringToFront();

            m_cmdFormat.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtunDrawLine);
            m_cmdFile.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtunDrawLine);

            m_cmdEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtunDrawLine);
            m_cmdProperty.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtunDrawLine);
            m_cmdToolbox.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtunDrawLine);
            btnChangePrint.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtunDrawLine);
            m_grbFormat.Paint += new PaintEventHandler(m_grbPaint);

            m_grbFile.Paint += new PaintEventHandler(m_grbPaint);
            m_grbEdit.Paint += new PaintEventHandler(m_grbPaint);
            panel1.Paint += new PaintEventHandler(m_grbPaint);

            // m_mthInit runs after the paint wiring, and the selection list is created only after
            // it.
            this.m_mthInit();
            m_arlCtlObj = new ArrayList();

            // These fixed sizes override the geometry computed above, including the 42 px
            // reduction and the scrollbar Left.
            m_grbEditorArea.Size = new Size(874, m_grbEditorArea.Height);
            m_pnlContainer.Size = new Size(855, m_pnlContainer.Height);
            m_tabEditor.Size = new Size(832, 1142);
            panel2.Left = 910;
            customScrollbar.Left = 920;
        }

        #region 对齐方式
        /// <summary>
        /// The reference is the last entry in the selection list. Only selected controls found on
        /// the selected tab move. RightAlign sets x to ref.X + ref.Width - width: ref at 100 with
        /// width 80 puts a 50 px control at 130. DownAlign does the same vertically, and unknown
        /// type strings change nothing.
        /// </summary>
        private void m_mthCtlAlign(string strAlignType)
        {
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                for (int j = 0; j < m_tabEditor.SelectedTab.Controls.Count; j++)
                {
                    if (m_arlCtlObj[i] == m_tabEditor.SelectedTab.Controls[j])
                    {
                        Control ctlObj = (Control)m_arlCtlObj[m_arlCtlObj.Count - 1];
                        switch (strAlignType)
                        {
                            case "LeftAlign":
                                m_tabEditor.SelectedTab.Controls[j].Location = new Point(ctlObj.Location.X, m_tabEditor.SelectedTab.Controls[j].Location.Y);
                                break;
                            case "RightAlign":
                                m_tabEditor.SelectedTab.Controls[j].Location
                                     = new Point(ctlObj.Location.X + ctlObj.Width
                                         - m_tabEditor.SelectedTab.Controls[j].Width
                                         , m_tabEditor.SelectedTab.Controls[j].Location.Y);
                                break;
                            case "UpAlign":
                                m_tabEditor.SelectedTab.Controls[j].Location
                                                     = new Point(m_tabEditor.SelectedTab.Controls[j].Location.X, ctlObj.Location.Y);
                                break;
                            case "DownAlign":
                                m_tabEditor.SelectedTab.Controls[j].Location
                                                     = new Point(m_tabEditor.SelectedTab.Controls[j].Location.X, ctlObj.Location.Y + ctlObj.Height - m_tabEditor.SelectedTab.Controls[j].Height);
                                break;
                        }
                    }
                }
                m_strRecType = "clearControl";
                m_tabEditor.SelectedTab.Invalidate();
            }
        }
        #endregion

        #region 保存
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            // A tab control whose Tag holds a clsCustom_SubmitValue is an already submitted form.
            // Yes saves it as a new form, and No updates it in place.
            if (m_tabEditor.Tag is clsCustom_SubmitValue)
            {
                DialogResult rs = MessageBox.Show("是否需要另存为？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information
                    , MessageBoxDefaultButton.Button2);

                if (rs == DialogResult.Yes)
                {
                    m_blnIsNew = true;
                    this.m_mthSaveUnSubmitForm();
                }
                else
                    m_mthUpdateSubmitForm();
            }
            else
            {
                // An existing unsubmitted form is offered Save As, and it is saved through
                // m_mthSaveUnSubmitForm whatever the answer; only Yes marks it as new. The default
                // button is the second one, No.
                if (!m_blnIsNew)
                {
                    DialogResult rs = MessageBox.Show("是否需要另存为？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information
                        , MessageBoxDefaultButton.Button2);

                    if (rs == DialogResult.Yes)
                    {
                        m_blnIsNew = true;
                    }
                }
                this.m_mthSaveUnSubmitForm();
            }
        }
        #endregion

        /// <summary>
        /// 处理页面布局的各菜单栏消失
        /// </summary>
        private void m_mthEditor_Click(object sender, System.EventArgs e)
        {
            // A click on the editor surface closes any open tool panel.
            this.m_mthHideMenu();
        }

        /// <summary>
        /// 鼠标控制事件放到这里
        /// </summary>
        private void m_mthEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The press point is stored. Outside resize mode the selection is cleared and borders
            // are repainted (now none); in resize mode the selection is recorded before the size
            // changes.
            m_intLastMouseX = e.X;
            m_intLastMouseY = e.Y;
            if (!m_blnCanResize)
            {
                m_arlCtlObj.Clear();
                m_strRecType = "drawBorder";
                m_tabEditor.SelectedTab.Invalidate();
            }
            else
            {
                //存储键改变的前状态
                m_mthRememberControlState((Control[])m_arlCtlObj.ToArray(typeof(Control)));
            }
        }

        private void button14_Click(object sender, System.EventArgs e)
        {
            // Closes the editor form.
            this.Close();
        }

        /// <summary>
        /// 打印完成清空相关是数据
        /// </summary>
        private void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // Resets the grid paging state and replaces objPrint with a fresh clsGUIPrintTool, so
            // the next print starts from page 1.
            GridName = string.Empty;
            this.m_GridsNeedTurnPage = false;
            m_intIndex = 0;
            PageIndex = 1;
            objPrint = new clsGUIPrintTool();
        }
    }
}
