/*
 * Stores a text box's name, accessible description, position and size in private fields. Each
 * Get-prefixed method writes one field and the matching Set-prefixed method returns it. Position
 * and size arrive as strings and are parsed to integers when stored, and they stay 0 until set. No
 * method touches another's field, so calls can come in any order.
 */
using System;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public class clsChildFrameTextBox
    {
        private string p_strAccessibleDescription;
        private int p_intLocationX = 0;
        private int p_intLocationY = 0;
        private string p_strName;
        private int p_intSizeW = 0;
        private int p_intSizeH = 0;
        private string mname;
        /// <summary>
        /// Stores the value for SetmName to return, which is null if this was never called.
        /// </summary>
        public void GetmName(string mName)
        {
            mname = mName;
        }
        public string SetmName()
        {
            return mname;
        }

        public void Getp_strAccessibleDescription(string p_strAccessibleDescription)
        {
            this.p_strAccessibleDescription = p_strAccessibleDescription;
        }

        public string Setp_strAccessibleDescription()
        {
            return p_strAccessibleDescription;
        }

        /// <summary>
        /// Int32.Parse turns "120" into 120. Null, non-numeric text, or text outside the int range
        /// throws, and the field keeps its previous value.
        /// </summary>
        public void Getp_intLocationX(string p_intLocationX)
        {
            this.p_intLocationX = Int32.Parse(p_intLocationX);
        }
        public int Setp_intLocationX()
        {
            return p_intLocationX;
        }

        public void Getp_intLocationY(string p_intLocationY)
        {
            this.p_intLocationY = Int32.Parse(p_intLocationY);
        }
        public int Setp_intLocationY()
        {
            return p_intLocationY;
        }

        public void Getp_strName(string p_strName)
        {
            this.p_strName = p_strName;
        }
        public string Setp_strName()
        {
            return p_strName;
        }

        /// <summary>
        /// Same parsing as the location methods, with no range check, so "-5" is stored as -5.
        /// </summary>
        public void Getp_intSizeW(string p_intSizeW)
        {
            this.p_intSizeW = Int32.Parse(p_intSizeW);
        }
        public int Setp_intSizeW()
        {
            return p_intSizeW;
        }

        public void Getp_intSizeH(string p_intSizeH)
        {
            this.p_intSizeH = Int32.Parse(p_intSizeH);
        }
        public int Setp_intSizeH()
        {
            return p_intSizeH;
        }
        /// <summary>
        /// A public field, independent of every method above, that starts as an empty string rather
        /// than null.
        /// </summary>
        public string m_strNodeName = "";
    }
}
