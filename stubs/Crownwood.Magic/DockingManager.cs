// Stand-in for Crownwood.Magic.Docking.DockingManager of the Crownwood Magic library
// (MagicLibrary.dll), which is not served by any registry. It is a plain host: a shown content's
// control is docked against one edge of the managed form, inside OuterControl, and a hidden
// content's control is taken out again. No floating, tabbing, auto-hide or drag-docking.
using System;
using System.Windows.Forms;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Docking
{
    public class DockingManager
    {
        public delegate void ContentHandler(Content c, EventArgs cea);

        /// <summary>
        /// Raised after a shown content has been hidden.
        /// </summary>
        public event ContentHandler ContentHidden;

        private readonly ContainerControl m_ctlContainer;
        private readonly VisualStyle m_enmStyle;
        private readonly ContentCollection m_objContents;
        private System.Windows.Forms.Control m_ctlOuterControl;

        public DockingManager(ContainerControl container, VisualStyle vs)
        {
            m_ctlContainer = container;
            m_enmStyle = vs;
            m_objContents = new ContentCollection(this);
        }

        public ContainerControl Container { get { return m_ctlContainer; } }

        public VisualStyle Style { get { return m_enmStyle; } }

        public ContentCollection Contents { get { return m_objContents; } }

        /// <summary>
        /// Docked contents are laid out inside this control of the container: it keeps its place
        /// at the container's edge and the contents take the room left over.
        /// </summary>
        public System.Windows.Forms.Control OuterControl
        {
            get { return m_ctlOuterControl; }
            set { m_ctlOuterControl = value; }
        }

        public void AddContentWithState(Content c, State newState)
        {
            if (!m_objContents.Contains(c))
            {
                m_objContents.Add(c);
            }
            c.m_enmState = newState;
            ShowContent(c);
        }

        public void ShowContent(Content c)
        {
            if (c == null || c.Control == null) return;
            if (!m_objContents.Contains(c))
            {
                m_objContents.Add(c);
            }

            System.Windows.Forms.Control ctl = c.Control;
            switch (c.m_enmState)
            {
                case State.DockTop: ctl.Dock = DockStyle.Top; break;
                case State.DockBottom: ctl.Dock = DockStyle.Bottom; break;
                case State.DockRight: ctl.Dock = DockStyle.Right; break;
                default: ctl.Dock = DockStyle.Left; break;
            }
            if (!m_ctlContainer.Controls.Contains(ctl))
            {
                m_ctlContainer.Controls.Add(ctl);
            }
            // Controls later in the collection dock first; placing the content just in front of
            // the outer control lays it out inside that control.
            if (m_ctlOuterControl != null && m_ctlContainer.Controls.Contains(m_ctlOuterControl))
            {
                m_ctlContainer.Controls.SetChildIndex(ctl, m_ctlContainer.Controls.GetChildIndex(m_ctlOuterControl));
            }
            ctl.Visible = true;
            c.m_blnVisible = true;
        }

        public void HideContent(Content c)
        {
            if (c == null || !c.Visible) return;
            if (c.Control != null && m_ctlContainer.Controls.Contains(c.Control))
            {
                m_ctlContainer.Controls.Remove(c.Control);
            }
            c.m_blnVisible = false;
            if (ContentHidden != null)
            {
                ContentHidden(c, EventArgs.Empty);
            }
        }

        public void HideAllContents()
        {
            foreach (Content c in m_objContents.ToArray())
            {
                HideContent(c);
            }
        }
    }
}
