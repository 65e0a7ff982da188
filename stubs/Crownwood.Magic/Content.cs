// Stand-in for Crownwood.Magic.Docking.Content of the Crownwood Magic library (MagicLibrary.dll):
// one control (with a title and an image) that the DockingManager shows docked in its form.
using System.Windows.Forms;

namespace Crownwood.Magic.Docking
{
    public class Content
    {
        private readonly DockingManager m_objManager;
        private readonly System.Windows.Forms.Control m_ctlControl;
        private string m_strTitle;
        private ImageList m_imlImageList;
        private int m_intImageIndex;
        internal State m_enmState = State.DockLeft;
        internal bool m_blnVisible;

        public Content(DockingManager manager, System.Windows.Forms.Control control, string title, ImageList imageList, int imageIndex)
        {
            m_objManager = manager;
            m_ctlControl = control;
            m_strTitle = title;
            m_imlImageList = imageList;
            m_intImageIndex = imageIndex;
        }

        public DockingManager DockingManager { get { return m_objManager; } }

        public System.Windows.Forms.Control Control { get { return m_ctlControl; } }

        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        public ImageList ImageList
        {
            get { return m_imlImageList; }
            set { m_imlImageList = value; }
        }

        public int ImageIndex
        {
            get { return m_intImageIndex; }
            set { m_intImageIndex = value; }
        }

        /// <summary>
        /// True while the manager shows this content in its form.
        /// </summary>
        public bool Visible { get { return m_blnVisible; } }
    }
}
