/*
 * Declares how a host window takes, places and removes dockable panels and document forms, with
 * one overload that also takes a DockState.
 */
using System.Windows.Forms;
using jalmeDor.Ana.Control.Docking;

namespace jalmeDor.Ana.Base.Gui
{
    public interface IContainer
    {
        void m_mthSetDockingContent(DockContent content);
        void m_mthSetDockingContent(DockContent content, DockState dockState);
        void m_mthSetDocumentForm(Form frmContent);
        void m_mthRemoveDockingContent(DockContent content);
    }
}
