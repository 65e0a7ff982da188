/*
 * Holds a label's position, size, text and auto-size flag as parsed from strings; the Get methods
 * store values and the Set methods return them, so reading before storing yields zero, false or
 * null.
 */
using System;
using System.Windows.Forms;


namespace jalmeDor.Emr.Nurse.Special.Gui {
    public class clsChildFrameLabel    {
        private int p_LocationX;
        private int p_LocationY;
        private int p_SizeW;
        private int p_SizeH;
        private String p_Text;
        private Boolean p_AutoSize;
        /// <summary>
        /// Boolean.Parse accepts "true" or "false" in any case and throws on other text, leaving
        /// the previous value.
        /// </summary>
        public void GetAutoSize(String p_AutoSize) {
            this.p_AutoSize = Boolean.Parse(p_AutoSize);
        }
        public Boolean SetAutoSize() {
            return p_AutoSize;
        }
        /// <summary>
        /// int.Parse throws on null, non-numeric or out-of-range text; "12" stores 12.
        /// </summary>
        public void GetLocationX(String LocationX) {
            p_LocationX = int.Parse(LocationX);
        }
        public int SetLocationX() {
            return p_LocationX;
        }
        public void GetLocationY(String LocationY) {
            p_LocationY = int.Parse(LocationY);
        }
        public int SetLocationY() {
            return p_LocationY;
        }
        public void GetSizeW(String SizeW) {
            p_SizeW = int.Parse(SizeW);
        }
        public int SetSizeW() {
            return p_SizeW;
        }
        public void GetSizeH(String SizeH) {
            p_SizeH = int.Parse(SizeH);
        }
        public int SetSizeH() {
            return p_SizeH;
        }
        /// <summary>
        /// Stored unparsed, so null or empty text is kept as given.
        /// </summary>
        public void GetText(String Text) {
            p_Text = Text;
        }
        public String SetText() {
            return p_Text;
        }
    }
}
