/*
 * Presents 13 surgical-complication check boxes and round-trips their state through one 13-slot
 * string array, where index 0 to 12 maps to the boxes in a fixed order and "1" means checked. The
 * array constructor loads the boxes from the array. The OK button's click handler writes every box
 * back into the same array and closes the form. The caller then reads the result through
 * m_strZQSS. Closing the form any other way leaves the array as it was.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmAssist_2012New : Form
    {
        /// <summary>
        /// Shared by the constructor, the click handler and m_strZQSS; its slot order must match
        /// the box order used in both methods.
        /// </summary>
        private string[] m_strzqss;

        public frmAssist_2012New()
        {
            InitializeComponent();

            // All 13 slots start null, so every box starts unchecked; clicking OK fills each slot
            // with "1" or "2".
            m_strzqss = new string[13];

        }
        /// <summary>
        /// The passed array is kept by reference, not copied, so clicking OK changes the caller's
        /// own array in place. It must have at least 13 elements; a shorter array throws
        /// IndexOutOfRangeException and a null one throws NullReferenceException.
        /// </summary>
        public frmAssist_2012New(string[] p_strzqss)
        {
            InitializeComponent();

            m_strzqss = p_strzqss;

            // Only an exact "1" checks a box; "2", null or any other value leaves it unchecked.
            // For example, {"1","2",null,...} checks only the first box.
            if (m_strzqss[0] == "1")
            {
                m_cbo_BFZ_FSS.Checked = true;
            }

            if (m_strzqss[1] == "1")
            {
                m_cbo_BFZ_SJMXS.Checked = true;
            }

            if (m_strzqss[2] == "1")
            {
                m_cbo_BFZ_BXZ.Checked = true;
            }

            if (m_strzqss[3] == "1")
            {
                m_cbo_BFZ_CXHXZ.Checked = true;
            }

            if (m_strzqss[4] == "1")
            {
                m_cbo_BFZ_SKLK.Checked = true;
            }

            if (m_strzqss[5] == "1")
            {
                m_cbo_BFZ_S.Checked = true;
            }

            if (m_strzqss[6] == "1")
            {
                m_cbo_BFZ_HXSJ.Checked = true;
            }

            if (m_strzqss[7] == "1")
            {
                m_cbo_BFZ_GZ.Checked = true;
            }
   
   
            if (m_strzqss[8] == "1")
            {
                m_cbo_BFZ_SLDXWL.Checked = true;
            }

            if (m_strzqss[9] == "1")
            {
                m_cbo_BFZ_FBGR.Checked = true;
            }

            if (m_strzqss[10] == "1")
            {
                m_cbo_BFZ_RGQDYWTC.Checked = true;
            }
            if (m_strzqss[11] == "1")
            {
                m_cbo_BFZ_CSSLS.Checked = true;
            }
            if (m_strzqss[12] == "1")
            {
                m_cbo_BFZ_SJMZGTC.Checked = true;
            }

        }

        /// <summary>
        /// Every slot is overwritten, even one that held null or another value, so afterwards the
        /// array contains only "1" and "2". For example, if only the box for index 5 is checked,
        /// slot 5 becomes "1" and the other twelve become "2".
        /// </summary>
        private void m_btnBFZ_Click(object sender, EventArgs e)
        {
            if (m_cbo_BFZ_FSS.Checked)
            {
                m_strzqss[0] = "1";
            }
            else
            {
                m_strzqss[0] = "2";
            }

            if (m_cbo_BFZ_SJMXS.Checked)
            {
                m_strzqss[1] = "1";
            }
            else
            {
                m_strzqss[1] = "2";
            }

            if (m_cbo_BFZ_BXZ.Checked)
            {
                m_strzqss[2] = "1";
            }
            else
            {
                m_strzqss[2] = "2";
            }


            if (m_cbo_BFZ_CXHXZ.Checked)
            {
                m_strzqss[3] = "1";
            }
            else
            {
                m_strzqss[3] = "2";
            }

            if (m_cbo_BFZ_SKLK.Checked)
            {
                m_strzqss[4] = "1";
            }
            else
            {
                m_strzqss[4] = "2";
            }

            if (m_cbo_BFZ_S.Checked)
            {
                m_strzqss[5] = "1";
            }
            else
            {
                m_strzqss[5] = "2";
            }


            if (m_cbo_BFZ_HXSJ.Checked)
            {
                m_strzqss[6] = "1";
            }
            else
            {
                m_strzqss[6] = "2";
            }

            if (m_cbo_BFZ_GZ.Checked)
            {
                m_strzqss[7] = "1";
            }
            else
            {
                m_strzqss[7] = "2";
            }

            if (m_cbo_BFZ_SLDXWL.Checked)
            {
                m_strzqss[8] = "1";
            }
            else
            {
                m_strzqss[8] = "2";
            }


            if (m_cbo_BFZ_FBGR.Checked)
            {
                m_strzqss[9] = "1";
            }
            else
            {
                m_strzqss[9] = "2";
            }

            if (m_cbo_BFZ_RGQDYWTC.Checked)
            {
                m_strzqss[10] = "1";
            }
            else
            {
                m_strzqss[10] = "2";
            }
            if (m_cbo_BFZ_CSSLS.Checked)
            {
                m_strzqss[11] = "1";
            }
            else
            {
                m_strzqss[11] = "2";
            }
            if (m_cbo_BFZ_SJMZGTC.Checked)
            {
                m_strzqss[12] = "1";
            }
            else
            {
                m_strzqss[12] = "2";
            }

            // Closing comes after all 13 writes, so the caller sees a complete result.
            Close();
        }

        /// <summary>
        /// Returns the same array that the form edits; setting it swaps the target array but does
        /// not update the check boxes.
        /// </summary>
        public string[] m_strZQSS
        {
            get
            {
                return m_strzqss;
            }
            set
            {
                m_strzqss = value;
            }
        }
    }
}
