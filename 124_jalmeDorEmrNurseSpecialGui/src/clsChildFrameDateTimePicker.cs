/*
 * Holds the name, tag string, position and size of one date-time picker in an embedded form. Each
 * value is stored by a Get… method that takes a string and is returned by the matching Set…
 * method. Position and size arrive as text and are parsed to integers when stored.
 */
using jalmeDor;
using System.Windows.Forms;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 嵌单DateTimePicker实体类
    /// </summary>
    public class clsChildFrameDateTimePicker
    {

        private string p_strAccessibleDescription;
        private int p_intLocationX;
        private int p_intLocationY;
        private string p_strName;
        private int p_intSizeW;
        private int p_intSizeH;
        /// <summary>
        /// Kept separately from p_strName; each holds a name string set through its own pair of
        /// methods.
        /// </summary>
        private string mname;
        //名称
        public void GetmName(string mName)
        {
            mname = mName;
        }

        public string SetmName()
        {
            return mname;
        }

        //标记
        public void Getp_strAccessibleDescription(string p_strAccessibleDescription)
        {
            this.p_strAccessibleDescription = p_strAccessibleDescription;
        }

        public string Setp_strAccessibleDescription()
        {
            return p_strAccessibleDescription;
        }
        //坐标X
        public void Getp_intLocationX(string p_intLocationX)
        {
            // int.Parse throws on null, non-numeric or out-of-range text and leaves the old value;
            // for example "120" stores 120. The Y, width and height setters work the same way.
            this.p_intLocationX = int.Parse(p_intLocationX);
        }

        public int Setp_intLocationX()
        {
            return p_intLocationX;
        }
        //坐标y
        public void Getp_intLocationY(string p_intLocationY)
        {
            this.p_intLocationY = int.Parse(p_intLocationY);
        }

        public int Setp_intLocationY()
        {
            return p_intLocationY;
        }
        //字段名
        public void Getp_strName(string p_strName)
        {
            this.p_strName = p_strName;
        }

        public string Setp_strName()
        {
            return p_strName;
        }
        //宽度
        public void Getp_intSizeW(string p_intSizeW)
        {
            this.p_intSizeW = int.Parse(p_intSizeW);
        }

        public int Setp_intSizeW()
        {
            return p_intSizeW;
        }
        //高度
        public void Getp_intSizeH(string p_intSizeH)
        {
            // A size or location that was never set reads back as 0.
            this.p_intSizeH = int.Parse(p_intSizeH);
        }

        public int Setp_intSizeH()
        {
            return p_intSizeH;
        }
    }
}
