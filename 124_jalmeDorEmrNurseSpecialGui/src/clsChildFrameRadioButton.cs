namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 子窗体 XML(RadioButton 节点)的一项: 与 clsChildFrameCheckBox 相同, 各 Get 方法存入参数, Set 方法返回存入的值.
    /// </summary>
    public class  clsChildFrameRadioButton
    {
        string p_strAccessibleDescription;
        int p_intLocationX;
        int p_intLocationY;
        string mname;
        string p_strName;
        int p_intSizeW;
        int p_intSizeH;
        string mFen;
        string mItemtype;
        string mPanelID;

        public void GetmPanelID(string mPanelID)
        {
            this.mPanelID = mPanelID;
        }
        public string SetmPanelID()
        {
            return mPanelID;
        }

        public void GetmItemtype(string mItemtype)
        {
            this.mItemtype = mItemtype;
        }
        public string SetmItemtype()
        {
            return mItemtype;
        }

        public void GetmFen(string mFen)
        {
            this.mFen = mFen;
        }
        public string SetmFen()
        {
            return mFen;
        }

        /// <summary>
        /// Writes mname, which is separate from p_strName. Only Getp_strName sets p_strName.
        /// </summary>
        public void GetmName(string mName)
        {
            this.mname = mName;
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
        /// int.Parse turns the text "120" into 120. A null, empty or non-numeric string, or a value
        /// outside the int range, throws and leaves the stored field unchanged. Y, width and height
        /// follow the same rule.
        /// </summary>
        public void Getp_intLocationX(string p_intLocationX)
        {
            this.p_intLocationX = int.Parse(p_intLocationX);
        }
        public int Setp_intLocationX()
        {
            return p_intLocationX;
        }

        public void Getp_intLocationY(string p_intLocationY)
        {
            this.p_intLocationY = int.Parse(p_intLocationY);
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

        public void Getp_intSizeW(string p_intSizeW)
        {
            this.p_intSizeW = int.Parse(p_intSizeW);
        }
        public int Setp_intSizeW()
        {
            return p_intSizeW;
        }

        public void Getp_intSizeH(string p_intSizeH)
        {
            this.p_intSizeH = int.Parse(p_intSizeH);
        }
        public int Setp_intSizeH()
        {
            return p_intSizeH;
        }
    }
}
