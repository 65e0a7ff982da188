// Stand-in for the outside UtilityLibrary's Outlook-style side bar (UtilityLibrary.WinControls.OutlookBar):
// a column of band header buttons; the current band's ChildControl fills the space below its header.
// Only the members that the jalmeDor code sets and calls (349/351 ultrasound workstations).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace UtilityLibrary.WinControls
{
    public enum BorderType { None, FixedSingle, Fixed3D, Flat }
    public enum IconView { SmallIcons, LargeIcons }
    public enum OutlookBarCheckStyle { NoCheck, Persistent, Highlight }

    /// <summary>One band of the bar: a header text and the control shown when the band is current.</summary>
    public class OutlookBarBand : System.Windows.Forms.Control
    {
        private System.Windows.Forms.Control m_objChild;
        public Color Background { get; set; }
        public Color TextColor { get; set; }
        public IconView IconView { get; set; }
        internal OutlookBar m_objOwner;

        public System.Windows.Forms.Control ChildControl
        {
            get { return m_objChild; }
            set
            {
                m_objChild = value;
                if (m_objOwner != null) m_objOwner.m_mthLayoutBands();
            }
        }
    }

    public class OutlookBarBandCollection : CollectionBase
    {
        private readonly OutlookBar m_objOwner;
        internal OutlookBarBandCollection(OutlookBar p_objOwner) { m_objOwner = p_objOwner; }

        public OutlookBarBand this[int index] { get { return (OutlookBarBand)List[index]; } }

        public int Add(OutlookBarBand p_objBand)
        {
            p_objBand.m_objOwner = m_objOwner;
            int intIdx = List.Add(p_objBand);
            m_objOwner.m_mthLayoutBands();
            return intIdx;
        }

        public int IndexOf(OutlookBarBand p_objBand) { return List.IndexOf(p_objBand); }
    }

    public class OutlookBar : System.Windows.Forms.Control
    {
        private const int c_intHeaderHeight = 26;
        private readonly OutlookBarBandCollection m_objBands;
        private readonly ArrayList m_lstHeaders = new ArrayList();
        private int m_intCurrentBand = -1;

        public event EventHandler CurrentBandChanged;

        public OutlookBar()
        {
            m_objBands = new OutlookBarBandCollection(this);
        }

        public OutlookBarBandCollection Bands { get { return m_objBands; } }
        public int AnimationSpeed { get; set; }
        public BorderType BorderType { get; set; }
        public OutlookBarCheckStyle ItemsCheckStyle { get; set; }
        public Color LeftTopColor { get; set; }
        public Color RightBottomColor { get; set; }
        public bool QuietMode { get; set; }

        public int CurrentBand
        {
            get { return m_intCurrentBand; }
            set
            {
                if (value < -1 || value >= m_objBands.Count && m_objBands.Count > 0) return;
                bool blnChanged = m_intCurrentBand != value;
                m_intCurrentBand = value;
                m_mthLayoutBands();
                if (blnChanged && CurrentBandChanged != null) CurrentBandChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_mthLayoutBands();
        }

        /// <summary>Headers of the bands above and including the current one at the top, the others at the bottom,
        /// the current band's child control between them.</summary>
        internal void m_mthLayoutBands()
        {
            while (m_lstHeaders.Count < m_objBands.Count)
            {
                Button btnHeader = new Button();
                btnHeader.FlatStyle = FlatStyle.Flat;
                int intIdx = m_lstHeaders.Count;
                btnHeader.Click += delegate { CurrentBand = intIdx; };
                m_lstHeaders.Add(btnHeader);
                Controls.Add(btnHeader);
            }
            if (m_objBands.Count == 0) return;
            if (m_intCurrentBand < 0) m_intCurrentBand = 0;
            int intCount = m_objBands.Count;
            int intBodyHeight = Math.Max(0, ClientSize.Height - intCount * c_intHeaderHeight);
            int intTop = 0;
            for (int i = 0; i < intCount; i++)
            {
                OutlookBarBand objBand = m_objBands[i];
                Button btnHeader = (Button)m_lstHeaders[i];
                btnHeader.Text = objBand.Text;
                btnHeader.Font = objBand.Font;
                btnHeader.BackColor = objBand.Background;
                btnHeader.ForeColor = objBand.TextColor;
                btnHeader.SetBounds(0, intTop, ClientSize.Width, c_intHeaderHeight);
                intTop += c_intHeaderHeight;
                System.Windows.Forms.Control objChild = objBand.ChildControl;
                if (objChild == null) continue;
                if (objChild.Parent != this) objChild.Parent = this;
                if (i == m_intCurrentBand)
                {
                    objChild.SetBounds(0, intTop, ClientSize.Width, intBodyHeight);
                    objChild.Visible = true;
                    intTop += intBodyHeight;
                }
                else
                {
                    objChild.Visible = false;
                }
            }
        }
    }
}
