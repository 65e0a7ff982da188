// Stand-in for PinkieControls.ButtonXP of the PinkieControls library (PinkieControls.dll), which no
// registry serves: a Windows Forms Button with an XP-style colour scheme, a hint shown as a tool tip
// and a text colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PinkieControls
{
    public class ButtonXP : Button
    {
        public enum Schemes
        {
            Blue = 0,
            ColorOrange = 1
        }

        private readonly ToolTip m_objToolTip = new ToolTip();
        private Schemes m_enmScheme = Schemes.Blue;
        private bool m_blnDefaultScheme;
        private string m_strHint = "";

        public ButtonXP()
        {
            m_mthApplyScheme();
        }

        /// <summary>The colour scheme the button is drawn in unless DefaultScheme is set.</summary>
        [DefaultValue(Schemes.Blue)]
        public Schemes Scheme
        {
            get { return m_enmScheme; }
            set
            {
                m_enmScheme = value;
                m_mthApplyScheme();
            }
        }

        /// <summary>When set the button keeps the system's own look instead of the scheme.</summary>
        [DefaultValue(false)]
        public bool DefaultScheme
        {
            get { return m_blnDefaultScheme; }
            set
            {
                m_blnDefaultScheme = value;
                m_mthApplyScheme();
            }
        }

        /// <summary>The tool tip shown over the button.</summary>
        [DefaultValue("")]
        public string Hint
        {
            get { return m_strHint; }
            set
            {
                m_strHint = value ?? "";
                m_objToolTip.SetToolTip(this, m_strHint);
            }
        }

        /// <summary>The colour of the button's text.</summary>
        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        /// <summary>
        /// The scheme colours the border and the hover colour; the back colour stays as the form
        /// set it.
        /// </summary>
        private void m_mthApplyScheme()
        {
            if (m_blnDefaultScheme)
            {
                FlatStyle = FlatStyle.Standard;
                return;
            }
            FlatStyle = FlatStyle.Flat;
            switch (m_enmScheme)
            {
                case Schemes.ColorOrange:
                    FlatAppearance.BorderColor = Color.FromArgb(204, 120, 0);
                    FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 222, 173);
                    break;
                default:
                    FlatAppearance.BorderColor = Color.FromArgb(0, 60, 116);
                    FlatAppearance.MouseOverBackColor = Color.FromArgb(221, 233, 250);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_objToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
