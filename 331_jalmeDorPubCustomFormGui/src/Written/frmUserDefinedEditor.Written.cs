// frmUserDefinedEditor(自定义表单设计器)缺少的部分: 工具箱拖放与各页编辑区的鼠标处理、选中控件的边框、
// 剪切/复制/粘贴、撤销/重做、对齐/层次、键盘移动、打印, 以及多页(新建/增删页、页面事件)、保存未提交表单、
// 更新已提交表单、提交、导入/导出、关联、横竖页. 树中没有这部分; 编辑区的处理按同目录 frmCustomFormDesign
// (单页的同类编辑器, 同名字段)的写法, 改为作用于当前页 m_tabEditor.SelectedTab; 其余按设计器的连线与
// frmUnSubmitForms / frmSubmitCtlConfig / frmSaveCtlConfig / frmSetSyncField 的调用写成.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmUserDefinedEditor
    {
        #region 属性
        /// <summary>打印方向: true 为横向</summary>
        public bool ChangePrint
        {
            get { return m_pdcPrintDocument.DefaultPageSettings.Landscape; }
            set { m_pdcPrintDocument.DefaultPageSettings.Landscape = value; }
        }

        public bool m_BlnIsNew
        {
            set { m_blnIsNew = value; }
        }

        public string m_StrCurFormName
        {
            set { m_strCurFormName = value; }
        }

        private Control m_ctlEditor
        {
            get { return m_tabEditor.SelectedTab; }
        }
        #endregion

        #region 页
        /// <summary>
        /// 给编辑页挂上编辑区事件与右键菜单
        /// </summary>
        public void m_mthTabPagesEvent(TabPage p_tpPage)
        {
            p_tpPage.AutoScroll = true;
            p_tpPage.BackColor = Color.White;
            p_tpPage.Paint += new PaintEventHandler(this.m_mthEditor_Paint);
            p_tpPage.Click += new EventHandler(this.m_mthEditor_Click);
            p_tpPage.MouseDown += new MouseEventHandler(this.m_mthEditor_MouseDown);
            p_tpPage.MouseMove += new MouseEventHandler(this.m_mthEditor_MouseMove);
            p_tpPage.MouseUp += new MouseEventHandler(this.m_mthEditor_MouseUp);
            p_tpPage.ControlAdded += new ControlEventHandler(this.m_mthEditor_AddOrRemoveControl);
            p_tpPage.ControlRemoved += new ControlEventHandler(this.m_mthEditor_AddOrRemoveControl);
            p_tpPage.ContextMenu = m_ctmContext;
        }

        private void m_tabEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_tabEditor.SelectedTab == null)
                return;
            m_arlCtlObj.Clear();
            m_objCareTaker = m_tabEditor.SelectedTab.Tag as clsCareTaker;
            if (m_objCareTaker == null)
            {
                m_objCareTaker = new clsCareTaker(m_tabEditor.SelectedTab);
                m_tabEditor.SelectedTab.Tag = m_objCareTaker;
            }
            m_mthUpdateUndoRedoState();
            m_ppgProperty.SelectedObject = null;
        }

        private void m_cmdAddPage_Click(object sender, EventArgs e)
        {
            TabPage tp = new TabPage("第" + (m_tabEditor.TabPages.Count + 1).ToString() + "页");
            tp.BorderStyle = BorderStyle.FixedSingle;
            tp.Tag = new clsCareTaker(tp);
            m_mthTabPagesEvent(tp);
            m_tabEditor.TabPages.Add(tp);
            m_arlCurGUIXml.Add(m_objConfigXmlTool.m_strConfigGUIToXml(tp, this));
            m_tabEditor.SelectedTab = tp;
        }

        private void m_cmdDeletePage_Click(object sender, EventArgs e)
        {
            if (m_tabEditor.TabPages.Count <= 1)
            {
                MessageBox.Show("至少要保留一页！", "提示");
                return;
            }
            if (MessageBox.Show("确定删除当前页吗？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            int intIndex = m_tabEditor.SelectedIndex;
            m_tabEditor.TabPages.RemoveAt(intIndex);
            if (intIndex < m_arlCurGUIXml.Count) m_arlCurGUIXml.RemoveAt(intIndex);
            for (int i = 0; i < m_tabEditor.TabPages.Count; i++)
                m_tabEditor.TabPages[i].Text = "第" + (i + 1).ToString() + "页";
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            string strPromptToSave = m_strIfGUIChanged();
            if (strPromptToSave != "")
            {
                DialogResult diaRes = MessageBox.Show(strPromptToSave + c_strPromptForSave, "", MessageBoxButtons.YesNoCancel);
                if (diaRes == DialogResult.Yes)
                    this.m_cmdSave_Click(null, null);
                else if (diaRes == DialogResult.Cancel)
                    return;
            }
            m_mthClearEditor();
        }

        /// <summary>
        /// 清空编辑器, 只留一个空页
        /// </summary>
        public void m_mthClearEditor()
        {
            m_blnIsNew = true;
            m_strCurFormName = string.Empty;
            m_tabEditor.Tag = null;
            while (m_tabEditor.TabPages.Count > 1)
                m_tabEditor.TabPages.RemoveAt(m_tabEditor.TabPages.Count - 1);
            TabPage tp = m_tabEditor.TabPages[0];
            tp.Controls.Clear();
            tp.Text = "第1页";
            tp.Tag = new clsCareTaker(tp);
            m_tabEditor.SelectedIndex = 0;
            m_objCareTaker = tp.Tag as clsCareTaker;
            m_arlCtlObj.Clear();
            m_strRecType = "clearControl";
            tp.Invalidate();
            this.Text = "新建表单1 － 界面设计器";
            m_ppgProperty.SelectedObject = null;
            m_mthSetCurGUIXml();
        }
        #endregion

        #region 布局是否改动
        /// <summary>
        /// 记下各页当前的布局(用来判断是否改动)
        /// </summary>
        public void m_mthSetCurGUIXml()
        {
            m_arlCurGUIXml.Clear();
            foreach (TabPage tp in m_tabEditor.TabPages)
            {
                tp.AutoScrollPosition = new Point(0, 0);
                m_arlCurGUIXml.Add(m_objConfigXmlTool.m_strConfigGUIToXml(tp, this));
            }
        }

        /// <summary>
        /// 改动过的页的提示文字("第n页"...), 没有改动为空串
        /// </summary>
        private string m_strIfGUIChanged()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_tabEditor.TabPages.Count; i++)
            {
                string strXml = m_objConfigXmlTool.m_strConfigGUIToXml(m_tabEditor.TabPages[i], this);
                if (i >= m_arlCurGUIXml.Count || !strXml.Equals(m_arlCurGUIXml[i] as string))
                    sb.Append(m_tabEditor.TabPages[i].Text).Append(" ");
            }
            return sb.ToString();
        }

        private void frmUserDefinedEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strPromptToSave = m_strIfGUIChanged();
            if (strPromptToSave == "")
                return;
            DialogResult dlgRes = MessageBox.Show(strPromptToSave + c_strPromptForSave, "", MessageBoxButtons.YesNoCancel);
            if (dlgRes == DialogResult.Yes)
                this.m_cmdSave_Click(null, null);
            else if (dlgRes == DialogResult.Cancel)
                e.Cancel = true;
        }
        #endregion

        #region 保存与提交
        /// <summary>各页的配置</summary>
        private clsCustom_PagesValue[] m_objGetPages()
        {
            clsCustom_PagesValue[] objPages = new clsCustom_PagesValue[m_tabEditor.TabPages.Count];
            for (int i = 0; i < objPages.Length; i++)
            {
                m_tabEditor.TabPages[i].AutoScrollPosition = new Point(0, 0);
                objPages[i] = new clsCustom_PagesValue();
                objPages[i].m_intPages = i + 1;
                objPages[i].m_strConfiguration = m_objConfigXmlTool.m_strConfigGUIToXml(m_tabEditor.TabPages[i], this);
            }
            return objPages;
        }

        /// <summary>
        /// 保存为未提交表单: 新表单(或另存)先取名, 已有的按名称更新
        /// </summary>
        private void m_mthSaveUnSubmitForm()
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            clsCustom_UnSubmitValue objValue = new clsCustom_UnSubmitValue();
            objValue.m_strEmployeeID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            objValue.m_objPagesArr = m_objGetPages();
            objValue.m_strFormName = m_strCurFormName;
            if (m_blnIsNew || string.IsNullOrEmpty(m_strCurFormName))
            {
                using (frmSaveCtlConfig frmSave = new frmSaveCtlConfig(m_strCurFormName))
                {
                    if (frmSave.ShowDialog() != DialogResult.OK)
                        return;
                    objValue.m_strFormName = frmSave.m_mthGetNewFormName();
                }
                if (objValue.m_strFormName.Length == 0)
                    return;
            }
            long lngRes = 0;
            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                if (m_blnIsNew || string.IsNullOrEmpty(m_strCurFormName))
                    lngRes = objSvc.m_lngAddUnSubmitForm(ref objValue, strHjalririaID);
                else
                    lngRes = objSvc.m_lngUpdateForm(objValue, strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (lngRes > 0)
            {
                m_blnIsNew = false;
                m_strCurFormName = objValue.m_strFormName;
                this.Text = m_strCurFormName + " － 界面设计器";
                m_mthSetCurGUIXml();
                MessageBox.Show("保存成功！", "提示");
            }
            else
            {
                MessageBox.Show("保存失败！", "提示");
            }
        }

        /// <summary>
        /// 更新已提交的表单(打开的是已提交表单时)
        /// </summary>
        private void m_mthUpdateSubmitForm()
        {
            clsCustom_SubmitValue objSubmit = m_tabEditor.Tag as clsCustom_SubmitValue;
            if (objSubmit == null)
                return;
            objSubmit.m_objPagesArr = m_objGetPages();
            long lngRes = 0;
            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngUpdateSubmitForm(objSubmit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (lngRes > 0)
            {
                m_mthSetCurGUIXml();
                MessageBox.Show("保存成功！", "提示");
            }
            else
            {
                MessageBox.Show("保存失败！", "提示");
            }
        }

        private void m_cmdSubmit_Click(object sender, EventArgs e)
        {
            using (frmSubmitCtlConfig frmSubmit = new frmSubmitCtlConfig(this))
            {
                frmSubmit.m_ObjPages = m_objGetPages();
                frmSubmit.ShowDialog();
            }
        }

        private void btnRelevance_Click(object sender, EventArgs e)
        {
            clsCustom_SubmitValue objSubmit = m_tabEditor.Tag as clsCustom_SubmitValue;
            if (objSubmit == null)
            {
                MessageBox.Show("请先打开已提交的表单！", "提示");
                return;
            }
            using (frmSetSyncField frmSync = new frmSetSyncField())
            {
                frmSync.m_ObjSubmitValue = objSubmit;
                frmSync.ShowDialog();
            }
        }

        /// <summary>导出: 各页布局写成一个XML文件(根 Pages, 每页一个 Page 节点)</summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "表单文件|*.xml";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                System.Xml.XmlElement root = doc.CreateElement("Pages");
                doc.AppendChild(root);
                foreach (clsCustom_PagesValue objPage in m_objGetPages())
                {
                    System.Xml.XmlElement page = doc.CreateElement("Page");
                    page.SetAttribute("No", objPage.m_intPages.ToString());
                    page.AppendChild(doc.CreateCDataSection(objPage.m_strConfiguration));
                    root.AppendChild(page);
                }
                doc.Save(dlg.FileName);
            }
        }

        /// <summary>导入: 读导出的文件, 每个 Page 一页</summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "表单文件|*.xml";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    doc.Load(dlg.FileName);
                }
                catch (System.Xml.XmlException)
                {
                    MessageBox.Show("无法解析的文件！", "提示");
                    return;
                }
                m_mthClearEditor();
                m_tabEditor.TabPages.Clear();
                foreach (System.Xml.XmlNode node in doc.SelectNodes("/Pages/Page"))
                {
                    TabPage tp = new TabPage("第" + (m_tabEditor.TabPages.Count + 1).ToString() + "页");
                    tp.BorderStyle = BorderStyle.FixedSingle;
                    tp.Tag = new clsCareTaker(tp);
                    m_mthTabPagesEvent(tp);
                    m_tabEditor.TabPages.Add(tp);
                    m_objConfigXmlTool.m_mthConfigXmlToGUI(node.InnerText, tp, false);
                }
                if (m_tabEditor.TabPages.Count == 0)
                    m_cmdAddPage_Click(null, EventArgs.Empty);
                m_tabEditor.SelectedIndex = 0;
                m_objCareTaker = m_tabEditor.SelectedTab.Tag as clsCareTaker;
            }
        }

        private void btnChangePrint_Click(object sender, EventArgs e)
        {
            ChangePrint = !ChangePrint;
            MessageBox.Show(ChangePrint ? "打印方向: 横向" : "打印方向: 纵向", "提示");
        }
        #endregion

        #region 打印
        private void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            while (m_intIndex < m_tabEditor.TabCount)
            {
                objPrint.m_mthPrintPage(m_tabEditor.TabPages[m_intIndex], e, true, ref m_blnIsNeedTurnPage, ref GridName);
                if (m_blnIsNeedTurnPage)
                {
                    m_blnIsNeedTurnPage = false;
                    e.HasMorePages = true;
                    return;
                }
                m_intIndex += 1;
                GridName = string.Empty;
                if (m_intIndex < m_tabEditor.TabCount)
                {
                    e.HasMorePages = true;
                    return;
                }
            }
            e.HasMorePages = false;
        }

        private void m_cmdPreview_Click(object sender, System.EventArgs e)
        {
            using (jalmeDor.Pub.PrintPreview.frmPrintPreviewDialog frmPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialog())
            {
                frmPreview.Document = m_pdcPrintDocument;
                frmPreview.ShowDialog();
            }
        }

        private void m_cmdPrint_Click(object sender, System.EventArgs e)
        {
            m_pdcPrintDocument.Print();
        }
        #endregion

        #region 编辑区鼠标
        private void m_ppgProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            m_mthDrawCtlBorderl();
        }

        private void m_cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>工具箱按钮: 单击后拖到编辑区添加, 双击直接添加</summary>
        private void UserControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks < 2)
            {
                m_blnAddControl = true;
            }
            else
            {
                m_arlCtlObj.Clear();
                Control objCtl = m_objControlFactory.m_ctlGetControl((sender as Control).Tag.ToString());
                m_mthAddControl(objCtl);
                m_mthSelectMulCtls(objCtl);
            }
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_blnAddControl)
                this.Cursor = Cursors.PanSouth;
        }

        /// <summary>工具箱按钮松开: 落在编辑页上时在该处添加控件</summary>
        private void UserControl_MouseUp(object sender, MouseEventArgs e)
        {
            m_blnAddControl = false;
            this.Cursor = Cursors.Default;
            Control objCtlTool = sender as Control;
            Point ptScreen = objCtlTool.PointToScreen(e.Location);
            Control objEditor = m_ctlEditor;
            if (objEditor == null)
                return;
            Point ptEditor = objEditor.PointToClient(ptScreen);
            if (!objEditor.ClientRectangle.Contains(ptEditor))
                return;
            m_arlCtlObj.Clear();
            Control objCtl = m_objControlFactory.m_ctlGetControl(objCtlTool.Tag.ToString());
            m_mthAddControl(objCtl, ptEditor);
            m_mthSelectMulCtls(objCtl);
            m_mthCheckDropCtl(objEditor, objCtl);
        }

        /// <summary>放下的控件超出编辑页时移去</summary>
        private void m_mthCheckDropCtl(Control p_ctlContainer, Control p_ctlSender)
        {
            Rectangle rectContainer = new Rectangle(new Point(0, 0), p_ctlContainer.ClientSize);
            if (!rectContainer.Contains(p_ctlSender.Bounds))
            {
                p_ctlContainer.Controls.Remove(p_ctlSender);
                m_strRecType = "clearControl";
                p_ctlContainer.Invalidate();
            }
        }

        private void m_mthEditor_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                Cursor = Cursors.Default;
                m_blnCanResize = false;
                m_blnLefter = false;
                m_blnToper = false;
                m_mthChangeCursorWhenMove(e);
            }
            else
            {
                if (!m_blnCanResize)
                    m_mthDrawMouseMoveArea(e);
                else
                {
                    m_mthResizeControls(e);
                    m_mthDrawCtlBorderl();
                }
            }
        }

        private void m_mthEditor_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_strRecType == "drawSelectArea")
            {
                m_mthSelectControlsInArea();
                m_txtHandleKeydown.Focus();
            }
        }

        /// <summary>鼠标在选中控件的边框点上时改为缩放光标</summary>
        private void m_mthChangeCursorWhenMove(MouseEventArgs e)
        {
            int w = m_intDrawBorderWidth;
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                Control ctl = (Control)m_arlCtlObj[i];
                Rectangle b = ctl.Bounds;
                b.Inflate(w, w);
                Rectangle lefttop = new Rectangle(b.Left, b.Top, w, w);
                Rectangle topcenter = new Rectangle(b.Left + b.Width / 2 - w / 2, b.Top, w, w);
                Rectangle righttop = new Rectangle(b.Right - w, b.Top, w, w);
                Rectangle leftcenter = new Rectangle(b.Left, b.Top + b.Height / 2 - w / 2, w, w);
                Rectangle rightcenter = new Rectangle(b.Right - w, b.Top + b.Height / 2 - w / 2, w, w);
                Rectangle leftbottom = new Rectangle(b.Left, b.Bottom - w, w, w);
                Rectangle bottomcenter = new Rectangle(b.Left + b.Width / 2 - w / 2, b.Bottom - w, w, w);
                Rectangle rightbottom = new Rectangle(b.Right - w, b.Bottom - w, w, w);
                Point p = e.Location;
                string strType = ctl.GetType().Name;
                Cursor cur = null;
                if (lefttop.Contains(p) || rightbottom.Contains(p))
                {
                    if (strType != "ctlHGroupBox" && strType != "ctlVGroupBox" && strType != "ctlDateTimePicker" && strType != "ctlComboBox") cur = Cursors.SizeNWSE;
                }
                else if (righttop.Contains(p) || leftbottom.Contains(p))
                {
                    if (strType != "ctlHGroupBox" && strType != "ctlVGroupBox" && strType != "ctlDateTimePicker" && strType != "ctlComboBox") cur = Cursors.SizeNESW;
                }
                else if (topcenter.Contains(p) || bottomcenter.Contains(p))
                {
                    if (strType != "ctlHGroupBox" && strType != "ctlDateTimePicker" && strType != "ctlComboBox") cur = Cursors.SizeNS;
                }
                else if (leftcenter.Contains(p) || rightcenter.Contains(p))
                {
                    if (strType != "ctlVGroupBox" && strType != "ctlDateTimePicker") cur = Cursors.SizeWE;
                }
                else
                {
                    continue;
                }
                if (cur == null)
                    return;
                Cursor = cur;
                m_blnCanResize = true;
                m_blnLefter = (e.X < ctl.Left);
                m_blnToper = (e.Y < ctl.Top);
                return;
            }
        }

        /// <summary>按鼠标移动缩放选中的控件</summary>
        private void m_mthResizeControls(MouseEventArgs e)
        {
            Control[] objCtlArr = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            for (int i = 0; i < objCtlArr.Length; i++)
            {
                int intHSpace = e.X - m_intLastMouseX;
                int intVSpace = e.Y - m_intLastMouseY;
                if (this.Cursor == Cursors.SizeNS)
                    intHSpace = 0;
                else if (this.Cursor == Cursors.SizeWE)
                    intVSpace = 0;
                if (objCtlArr[i] is ctlDateTimePicker)
                    continue;
                if (objCtlArr[i] is ctlHGroupBox)
                    intVSpace = 0;
                else if (objCtlArr[i] is ctlVGroupBox)
                    intHSpace = 0;
                if (m_blnLefter)
                {
                    int intLastRight = objCtlArr[i].Right;
                    objCtlArr[i].Width -= intHSpace;
                    objCtlArr[i].Left = intLastRight - objCtlArr[i].Width;
                }
                else
                    objCtlArr[i].Width += intHSpace;
                if (m_blnToper)
                {
                    int intLastBottom = objCtlArr[i].Bottom;
                    objCtlArr[i].Height -= intVSpace;
                    objCtlArr[i].Top = intLastBottom - objCtlArr[i].Height;
                }
                else
                    objCtlArr[i].Height += intVSpace;
            }
            m_intLastMouseX = e.X;
            m_intLastMouseY = e.Y;
        }

        /// <summary>拖出选择框</summary>
        private void m_mthDrawMouseMoveArea(MouseEventArgs e)
        {
            Point pMin = new Point(Math.Min(e.X, m_intLastMouseX), Math.Min(e.Y, m_intLastMouseY));
            m_rtgSelectArea = new Rectangle(pMin, new Size(Math.Abs(e.X - m_intLastMouseX), Math.Abs(e.Y - m_intLastMouseY)));
            m_strRecType = "drawSelectArea";
            m_ctlEditor.Invalidate();
        }

        /// <summary>选中与选择框相交的控件</summary>
        private void m_mthSelectControlsInArea()
        {
            foreach (Control ctl in m_ctlEditor.Controls)
            {
                if (m_rtgSelectArea.IntersectsWith(ctl.Bounds) && !m_arlCtlObj.Contains(ctl))
                    m_arlCtlObj.Add(ctl);
            }
            m_mthUpdateSeletedControls();
        }

        /// <summary>选中控件的边框与八个缩放点</summary>
        private void m_mthDrawSelectedControlsBorder(PaintEventArgs e)
        {
            int w = m_intDrawBorderWidth;
            using (Pen drawPen = new Pen(Color.Gray, w))
            using (Brush drawBrush = new SolidBrush(Color.White))
            {
                for (int i = 0; i < m_arlCtlObj.Count; i++)
                {
                    Rectangle r = ((Control)m_arlCtlObj[i]).Bounds;
                    r.Inflate(w / 2, w / 2);
                    e.Graphics.DrawRectangle(drawPen, r);
                    Rectangle a = Rectangle.Inflate(r, w / 2, w / 2);
                    int[] xs = { a.Left, a.Left + a.Width / 2 - w / 2, a.Right - w };
                    int[] ys = { a.Top, a.Top + a.Height / 2 - w / 2, a.Bottom - w };
                    foreach (int x in xs)
                        foreach (int y in ys)
                            if (!(x == xs[1] && y == ys[1]))
                                e.Graphics.FillRectangle(drawBrush, x, y, w, w);
                }
            }
        }

        private void m_mthDrawSelectedArea(Graphics g)
        {
            using (Pen drawPen = new Pen(Color.Gray, 1.0f))
            {
                drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                g.DrawRectangle(drawPen, m_rtgSelectArea);
            }
        }

        private void m_mthEditor_AddOrRemoveControl(object sender, ControlEventArgs e)
        {
            Control objEditor = sender as Control;
            m_cmdSelectAll.Enabled = objEditor.Controls.Count > 0;
            if (!objEditor.Controls.Contains(e.Control))
                m_arlCtlObj.Remove(e.Control);
            objEditor.Invalidate();
            m_mthUpdateCutCopyPasteState();
        }

        private void m_mthUpdateSeletedControls()
        {
            m_strRecType = "drawBorder";
            m_ctlEditor.Invalidate();
            if (m_arlCtlObj.Count == 0)
                return;
            m_ppgProperty.SelectedObjects = (object[])m_arlCtlObj.ToArray(typeof(object));
            m_mthUpdateCutCopyPasteState();
        }

        private void m_cmdSelectAll_Click(object sender, EventArgs e)
        {
            m_arlCtlObj.Clear();
            foreach (Control ctl in m_ctlEditor.Controls)
                m_arlCtlObj.Add(ctl);
            m_mthUpdateSeletedControls();
        }

        private void m_grbEdit_VisibleChanged(object sender, EventArgs e)
        {
            m_mthUpdateCutCopyPasteState();
            m_cmdSelectAll.Enabled = m_ctlEditor != null && m_ctlEditor.Controls.Count > 0;
        }
        #endregion

        #region 剪贴板
        private void m_mthInitContext()
        {
            m_ctmContext = new ContextMenu();
            m_ctmContext.Popup += new EventHandler(ContextMenu_Popup);
            m_ctmContext.MenuItems.Add("剪切", new EventHandler(Cut_Click));
            m_ctmContext.MenuItems.Add("复制", new EventHandler(Copy_Click));
            m_ctmContext.MenuItems.Add("粘贴", new EventHandler(Paste_Click));
            foreach (TabPage tp in m_tabEditor.TabPages)
                tp.ContextMenu = m_ctmContext;
        }

        private void ContextMenu_Popup(object sender, EventArgs e)
        {
            bool blnSelected = m_arlCtlObj.Count > 0;
            m_ctmContext.MenuItems[0].Enabled = blnSelected;
            m_ctmContext.MenuItems[1].Enabled = blnSelected;
            m_ctmContext.MenuItems[2].Enabled = !blnSelected && m_strClipboard != "";
        }

        private void Cut_Click(object sender, EventArgs e)
        {
            if (m_arlCtlObj.Count == 0)
                return;
            Control[] ctlSelected = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            m_mthRemberAddOrRemove(ctlSelected);
            m_strClipboard = m_objConfigXmlTool.m_strSaveControInfosToXml(ctlSelected);
            foreach (Control ctl in ctlSelected)
                m_ctlEditor.Controls.Remove(ctl);
            m_strRecType = "clearControl";
            m_ctlEditor.Invalidate();
            m_cmdPaste.Enabled = true;
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            if (m_arlCtlObj.Count == 0)
                return;
            m_strClipboard = m_objConfigXmlTool.m_strSaveControInfosToXml((Control[])m_arlCtlObj.ToArray(typeof(Control)));
            m_cmdPaste.Enabled = true;
        }

        private void Paste_Click(object sender, EventArgs e)
        {
            if (m_strClipboard == "")
                return;
            Control[] ctlArr = m_objConfigXmlTool.m_ctlGetClipBoardControls(m_strClipboard, m_ctlEditor);
            clsAddControls objAddControls = new clsAddControls();
            for (int i = 0; i < ctlArr.Length; i++)
            {
                ctlArr[i].BringToFront();
                ctlArr[i].ContextMenu = m_ctmContext;
                ctlArr[i].Name = objAddControls.m_strGetCtlName(ctlArr[i]);
                objAddControls.m_mthAddControlInPaste(m_ctlEditor, ctlArr[i]);
                m_mthAddCtlEvent(ctlArr[i]);
            }
            m_mthRemberAddOrRemove(ctlArr);
            m_arlCtlObj.Clear();
            m_arlCtlObj.AddRange(ctlArr);
            m_mthUpdateSeletedControls();
        }

        private void m_mthUpdateCutCopyPasteState()
        {
            m_cmdCut.Enabled = m_arlCtlObj.Count > 0;
            m_cmdCopy.Enabled = m_arlCtlObj.Count > 0;
            m_cmdPaste.Enabled = m_strClipboard != "";
        }
        #endregion

        #region 撤销重做
        private void Control_OnPropertyChange(object sender, EventArgs e)
        {
            m_mthRememberControlState(new Control[] { (Control)sender });
        }

        private void m_mthRememberControlState(Control[] p_ctlSenders)
        {
            if (m_blnUndoRedo || m_objCareTaker == null)
                return;
            m_objCareTaker.m_mthRememberControlState(p_ctlSenders);
            m_mthUpdateUndoRedoState();
        }

        private void m_mthRemberAddOrRemove(Control[] p_ctlSenders)
        {
            if (m_blnUndoRedo || m_objCareTaker == null)
                return;
            m_objCareTaker.m_mthRememberAddOrRemove(p_ctlSenders);
            m_mthUpdateUndoRedoState();
        }

        private void m_cmdUndo_Click(object sender, EventArgs e)
        {
            m_blnUndoRedo = true;
            m_objCareTaker.m_mthUndo();
            m_mthUpdateUndoRedoState();
            m_ctlEditor.Invalidate();
            m_blnUndoRedo = false;
        }

        private void m_cmdRedo_Click(object sender, EventArgs e)
        {
            m_blnUndoRedo = true;
            m_objCareTaker.m_mthRedo();
            m_mthUpdateUndoRedoState();
            m_ctlEditor.Invalidate();
            m_blnUndoRedo = false;
        }

        private void m_mthUpdateUndoRedoState()
        {
            if (m_objCareTaker == null)
                return;
            m_cmdRedo.Enabled = !m_objCareTaker.m_blnCanRedo();
            m_cmdUndo.Enabled = !m_objCareTaker.m_blnCanUndo();
        }
        #endregion

        #region 对齐与层次
        private void UserControl_Align(object sender, EventArgs e)
        {
            switch ((sender as Control).Name)
            {
                case "m_cmdLeftAlign":
                    m_mthCtlAlign("LeftAlign");
                    break;
                case "m_cmdRightAlign":
                    m_mthCtlAlign("RightAlign");
                    break;
                case "m_cmdUpAlign":
                    m_mthCtlAlign("UpAlign");
                    break;
                case "m_cmdDownAlign":
                    m_mthCtlAlign("DownAlign");
                    break;
                default:
                    return;
            }
            m_mthDrawCtlBorderl();
        }

        /// <summary>四个对齐按钮恢复默认(无边框)外观</summary>
        private void ButtonBorderCancel()
        {
            foreach (Button btn in new Button[] { m_cmdLeftAlign, m_cmdRightAlign, m_cmdUpAlign, m_cmdDownAlign })
            {
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
            }
        }

        private void m_cmdBringFront_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_arlCtlObj.Count; i++)
                ((Control)m_arlCtlObj[i]).BringToFront();
        }

        private void m_cmdBringBack_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_arlCtlObj.Count; i++)
                ((Control)m_arlCtlObj[i]).SendToBack();
        }

        /// <summary>Delete 删除选中控件, 方向键每次移动 2 像素</summary>
        private void m_txtHandleKeydown_KeyDown(object sender, KeyEventArgs e)
        {
            int dx = 0, dy = 0;
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    m_mthDelControl();
                    m_arlCtlObj.Clear();
                    return;
                case Keys.Left: dx = -2; break;
                case Keys.Right: dx = 2; break;
                case Keys.Up: dy = -2; break;
                case Keys.Down: dy = 2; break;
                default: return;
            }
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                ((Control)m_arlCtlObj[i]).Left += dx;
                ((Control)m_arlCtlObj[i]).Top += dy;
            }
            e.Handled = true;
            m_ctlEditor.Invalidate();
        }
        #endregion

        #region 外观
        /// <summary>分组框的上边线</summary>
        private void Group_Paint(object sender, PaintEventArgs e)
        {
            Control grb = sender as Control;
            using (Pen pen = new Pen(Color.FromArgb(206, 206, 206), 1))
                e.Graphics.DrawRectangle(pen, 0, 0, grb.Width - 1, grb.Height - 1);
        }

        private void m_grbEditorArea_Paint(object sender, PaintEventArgs e)
        {
            Control grb = sender as Control;
            using (Pen pen = new Pen(Color.FromArgb(206, 206, 206), 1))
                e.Graphics.DrawRectangle(pen, 0, 0, grb.Width - 1, grb.Height - 1);
        }

        private void frmUserDefinedEditor_Paint(object sender, PaintEventArgs e)
        {
            m_grbPaint(sender, e);
        }

        /// <summary>自定义滚动条: 滚动编辑区容器</summary>
        private void customScrollbar_Scroll(object sender, EventArgs e)
        {
            m_pnlContainer.AutoScrollPosition = new Point(-m_pnlContainer.AutoScrollPosition.X, customScrollbar.Value);
        }
        #endregion
    }
}
