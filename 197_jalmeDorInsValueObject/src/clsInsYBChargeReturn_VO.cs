/*
 * An internal class with no fields and only an empty constructor.
 */
namespace jalmeDor.Ins.ValueObject
{
    internal class clsInsYBChargeReturn_VO
    {
        public clsInsYBChargeReturn_VO()
        { }
    }
}
