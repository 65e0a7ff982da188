using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 左侧功能目录: 一列按钮 (Elements), 选中一项 (Selected = true) 时其余取消选中并引发 SelectedChanged。
    /// </summary>
    public class ctlMenuFolder : Panel
    {
        private readonly List<ctlMenuFolderElement> m_lstElements = new List<ctlMenuFolderElement>();

        /// <summary>
        /// 选中项改变
        /// </summary>
        public event EventHandler SelectedChanged;

        public List<ctlMenuFolderElement> Elements
        {
            get { return m_lstElements; }
        }

        public ctlMenuFolderElement SelectedElement
        {
            get { return m_lstElements.Find(x => x.Selected); }
        }

        /// <summary>
        /// 加一项, Tag 可放该项对应的对象 (如 TabPage)
        /// </summary>
        public ctlMenuFolderElement AddElement(string p_strText, object p_objTag)
        {
            ctlMenuFolderElement element = new ctlMenuFolderElement(this);
            element.Text = p_strText;
            element.Tag = p_objTag;
            element.Dock = DockStyle.Top;
            element.Height = 36;
            m_lstElements.Add(element);
            this.Controls.Add(element);
            element.BringToFront();
            return element;
        }

        internal void m_mthOnElementSelected(ctlMenuFolderElement p_objElement)
        {
            foreach (ctlMenuFolderElement element in m_lstElements)
            {
                if (element != p_objElement)
                {
                    element.m_mthSetSelected(false);
                }
            }
            if (SelectedChanged != null)
            {
                SelectedChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 目录中的一项
    /// </summary>
    public class ctlMenuFolderElement : Button
    {
        private readonly ctlMenuFolder m_objOwner;
        private bool m_blnSelected;

        internal ctlMenuFolderElement(ctlMenuFolder p_objOwner)
        {
            m_objOwner = p_objOwner;
            this.FlatStyle = FlatStyle.Flat;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.Click += delegate { this.Selected = true; };
        }

        public bool Selected
        {
            get { return m_blnSelected; }
            set
            {
                m_mthSetSelected(value);
                if (value)
                {
                    m_objOwner.m_mthOnElementSelected(this);
                }
            }
        }

        internal void m_mthSetSelected(bool p_blnSelected)
        {
            m_blnSelected = p_blnSelected;
            this.BackColor = p_blnSelected ? SystemColors.MenuHighlight : SystemColors.Control;
            this.ForeColor = p_blnSelected ? Color.White : SystemColors.ControlText;
        }
    }
}
