/*
 * Pairs a borderless text box with a link label of blank text, so clicking the underline opens a
 * ctlDataListView pick list hosted on the owning form. Chosen values are appended to the text box,
 * separated by full-width commas. The list is filled either beforehand through
 * m_mthInitDataListView or, on the first click while it is empty, from a dictionary assembly
 * queried with the assigned case element's SEQ_ID. The list hides when it or this control loses
 * focus, unless its IsSelected flag is set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using jalmeDor.Base.ValueObject;
using System.Reflection;
using jalmeDor.Base.Control;
using System.Drawing.Design;

namespace jalmeDor.Emr.Control
{
    /// <summary>
    /// 功能：线性LabelTextbox
    /// </summary>
    public partial class ctlLinkLableTextBox : UserControl
    {
        #region 变量
        ctlDataListView m_dlvData = null;
        #endregion

        #region 构造函数
        public ctlLinkLableTextBox()
        {
            InitializeComponent();
            // Two thousand spaces keep the link label's underline wider than the control at any
            // likely width, replacing the shorter designer text.
            StringBuilder strUnderline = new StringBuilder(2000);
            for (int i = 0; i < 2000; i++)
            {
                strUnderline.Append(" ");
            }
            linkLabel1.Text = strUnderline.ToString();
            
            if (m_dlvData == null)
            {
                // The list is created without a parent; m_mthShowItemView adds it to the form and
                // sets its final location.
                m_dlvData = new ctlDataListView();
                m_dlvData.Location = new System.Drawing.Point(this.Left, this.Bottom); 
                m_dlvData.Visible = false;
                m_dlvData.Leave+=new EventHandler(m_dlvData_Leave);
                m_dlvData.ValueSelected += new SelectedDataListViewValueHandler(m_dlvData_ValueSelected);

            }
            
        }
        #endregion

        #region 属性
          
        public override string Text
        {
            get
            {
                return m_txtValue.Text;
            }
            set
            {
                m_txtValue.Text = value;
            }
        }
    #endregion


        #region 事件
        void m_dlvData_ValueSelected(object sender, string[] Value)
        {
            if (Value != null)
            {
               
                // Each value gets a "，" prefix whenever the box already holds text. For example,
                // "A" plus ["B","C"] becomes "A，B，C". A null array adds nothing.
                for (int i = 0; i < Value.Length; i++)
                {
                    if (!String.IsNullOrEmpty(m_txtValue.Text))
                    {
                        m_txtValue.AppendText("，");
                    }
                    m_txtValue.AppendText(Value[i]);
                }
            }
        }

        void m_dlvData_Leave(object sender, EventArgs e)
        {
            if (!m_dlvData.Focused && !m_dlvData.IsSelected)
             m_dlvData.Hide();
        }


        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // This is the same test as the leave handler, so moving focus into the list does not
            // close it.
            if (!m_dlvData.Focused && !m_dlvData.IsSelected) m_dlvData.Hide();
            
        }
        // 初始化选项
        public void m_mthInitDataListView(string[] p_strItems)
        {
            m_dlvData.m_mthInitDataListView(p_strItems);
        }
        #endregion

        #region 事件
        private void LinkLableTextBox_SizeChanged(object sender, EventArgs e)
        {
            // Height is pinned to 30 on every resize, whatever the designer or layout requests.
            this.Height = 30;
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {


            m_mthShowItemView();
         
        }
        #endregion

        #region 属性
        [Description("选项列表是否允许多选")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool MultiSelect
        {
            get
            {
                return m_dlvData.m_blnMultiSelect;
            }
            set
            {
                m_dlvData.m_blnMultiSelect = value;
            }
        }
        #endregion

        #region IControl 成员
        public event EventHandler m_evtOnPropertyChange;
        #endregion

        #region 方法
        protected void m_mthShowItemView()
        {
            // Items load lazily, and only while the list is empty, so changing 病历元素 later does not
            // reload items already present.
            if (m_dlvData.IsEmpty)
            {
                if (m_objElement != null)
                {
                    string[] m_strItems = null;
                    // The dictionary type is created by name from a DLL in the startup folder and
                    // called late-bound. A missing file, type or method surfaces as an exception
                    // here.
                    Assembly
                        assemblyDict = Assembly.LoadFrom(Application.StartupPath + "\\" + "Pub.DictionaryTool.Gui.dll");
                    object objdomain = assemblyDict.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.clsCaseElementDictDomain");
                    ((dynamic)objdomain).m_lngGetElementValueBySeqID(m_objElement.m_lngSEQ_ID, out m_strItems);
                    m_dlvData.m_mthInitDataListView(m_strItems);
                }
                else
                {
                    // With no element and no items, only a message is shown and the list stays
                    // hidden.
                    MessageBox.Show("没有可选项");
                    return;
                }
            }

            Form frm = m_frmParentForm(this);
            frm.SuspendLayout();
            if (!frm.Controls.Contains(m_dlvData))
                frm.Controls.Add(m_dlvData);
            // The list starts in screen coordinates just below the control, overlapping it by 8
            // pixels.
            Point pnt = this.Parent.PointToScreen(this.Location);
            pnt.Y += this.Height - 8;
            // A nested form's bounds are relative to its parent, so they are converted to screen
            // coordinates for comparison.
            Rectangle rctForm = frm.Parent != null ? frm.Parent.RectangleToScreen(frm.Bounds) : frm.Bounds;
            if (pnt.X + m_dlvData.Width > rctForm.Right)
            {
                // The list flips to right-align with the control. For example, X=500, width 264,
                // list width 300, form right edge 700: 800>700, so X=500+264-300=464.
                pnt.X = pnt.X + this.Width - m_dlvData.Width;
                if (pnt.X < rctForm.Left) pnt.X = rctForm.Left + 10;
            }
            if (pnt.Y + m_dlvData.Height > rctForm.Bottom)
            {
                // The list moves above the control, but no higher than 30 pixels below the form's
                // top.
                pnt.Y = pnt.Y - m_dlvData.Height - this.Height;
                if (pnt.Y < rctForm.Top + 30) pnt.Y = rctForm.Top + 30;
            }
            // The point goes back to the form's client coordinates because the list is a child of
            // frm.
            pnt = frm.PointToClient(pnt);
            m_dlvData.Location = pnt;
            frm.ResumeLayout();
            m_dlvData.Visible = true;
            m_dlvData.BringToFront();
            m_dlvData.Select();
        }

        /// <summary>
        /// Returns the control's form, or null for a null control. An MDI child is returned
        /// directly. A form embedded inside a non-form control is skipped, and the search recurses
        /// from that container.
        /// </summary>
        private Form m_frmParentForm(System.Windows.Forms.Control p_ctlTarget)
        {
            if (p_ctlTarget == null)
            {
                return null;
            }
            Form ret = p_ctlTarget.FindForm();
            if (ret != null)
            {
                if (ret.IsMdiChild)
                {
                    return ret;
                }

                if (ret.Parent != null && !(ret.Parent is Form))
                {
                    return m_frmParentForm(ret.Parent);
                }
            }
            return ret;
        }

        #endregion

        #region 属性
        [Category("病历元素控件参数")]
        [EditorAttribute("jalmeDor.Pub.CustomForm.Gui.clsCaseElementEditor, Pub.CustomForm.Gui", typeof(UITypeEditor))]
        public clsCaseElementMain 病历元素
        {
            get
            {
                return m_objElement;
            }
            set
            {
                m_objElement = value;
            }
        }
        #endregion

        private clsCaseElementMain m_objElement = null;

      

    }
}
