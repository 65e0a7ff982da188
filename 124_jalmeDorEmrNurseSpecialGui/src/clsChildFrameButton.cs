/*
 * Holds the settings of one button in an embedded form: text, name, size, position, maximum
 * length, a tag string and signing flags. Each value is written by a Get… method that takes a
 * string and read back by the matching Set… method, so the method names run opposite to the
 * direction of the data. Numeric values are parsed from text when written, so callers pass raw
 * strings and read back typed integers. Values never written read back as 0 for numbers and null
 * for strings, except the node name, which starts empty.
 */
using jalmeDor;
using System.Windows.Forms;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 嵌单按钮实体
    /// </summary>
	public class clsChildFrameButton
    {

        /// <summary>
        /// Public and starts as an empty string, unlike the other text fields, which stay null
        /// until written.
        /// </summary>
        public string m_strNodeName = "";
        private string p_strAccessibleDescription;
        private int p_intLocationX;
        private int p_intLocationY;
        private int p_intMaxLength;
        private string p_strName;
        private int p_intSizeW;
        private int p_intSizeH;
        private string p_strText;
        private int P_intSignType;
        private string p_strIsSign;
        //是否签名
        public void GetstrIsSign(string strIsSign) {
            p_strIsSign = strIsSign;
        }
        public string SetstrIsSign() {
            return p_strIsSign;
        }

        //签名类型
        public void GetintSignType(string intSignType) {
            // int.Parse throws on null, non-numeric or out-of-range text, and the previous value
            // is then kept; for example "2" stores 2. The other integer setters below behave the
            // same way.
            P_intSignType = int.Parse(intSignType);
        }
        public int SetintSignType() {
            return P_intSignType;
        }
        //按钮值
        public void GetText(string Text)
        {
            p_strText = Text;
        }

        public string SetText()
        {
            return p_strText;
        }
        //高度
        public void GetSizeH(string intSizeH)
        {
            p_intSizeH = int.Parse(intSizeH);
        }

        public int SetSizeH()
        {
            return p_intSizeH;
        }
        //宽度
        public void GetSizeW(string intSizeW)
        {
            p_intSizeW = int.Parse(intSizeW);
        }

        public int SetSizeW()
        {
            return p_intSizeW;
        }
        //按钮名称
        public void GetName(string Name)
        {
            p_strName = Name;
        }

        public string SetName()
        {
            return p_strName;
        }
        //字段长度
        public void GetMaxLength(string MaxLength)
        {
            p_intMaxLength = int.Parse(MaxLength);
        }

        public int SetMaxLength()
        {
            return p_intMaxLength;
        }
        //坐标y
        public void GetLocationY(string LocationY)
        {
            p_intLocationY = int.Parse(LocationY);
        }

        public int SetLocationY()
        {
            return p_intLocationY;
        }
        //坐标x
        public void GetLocationX(string LocationX)
        {
            p_intLocationX = int.Parse(LocationX);
        }

        public int SetLocationX()
        {
            return p_intLocationX;
        }
        //标记
        public void GetAccessibleDescription(string p_strAccessibleDescription)
        {
            this.p_strAccessibleDescription = p_strAccessibleDescription;
        }

        public string SetAccessibleDescription()
        {
            return p_strAccessibleDescription;
        }
    }



}
