using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// Pairs one listed order with its group number.
    /// </summary>
    public class ItemTag
    {
        /// <summary>
        /// 同组号
        /// </summary>
        public int intGroupNO;
        /// <summary>
        /// 医嘱
        /// </summary>
        public clsBIHOrder objOrder;

        ///<summary>
        ///构造函数

        ///</summary>
        public ItemTag()
        {
            intGroupNO = 0;
            // The order starts as an empty instance, not null.
            objOrder = new clsBIHOrder();
        }
    }
}
