// Stand-in for Crownwood.Magic.Collections.ContentCollection of the Crownwood Magic library
// (MagicLibrary.dll): the contents a DockingManager knows of.
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.Magic.Docking;

namespace Crownwood.Magic.Collections
{
    public class ContentCollection : List<Content>
    {
        private readonly DockingManager m_objManager;

        internal ContentCollection(DockingManager manager)
        {
            m_objManager = manager;
        }

        /// <summary>
        /// Wraps the control in a new content of this manager and keeps it; the content stays
        /// hidden until it is shown.
        /// </summary>
        public Content Add(System.Windows.Forms.Control control, string title, ImageList imageList, int imageIndex)
        {
            Content objContent = new Content(m_objManager, control, title, imageList, imageIndex);
            base.Add(objContent);
            return objContent;
        }
    }
}
