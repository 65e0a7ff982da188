/*
 * Pairs a display name with an integer index, as built by UtilHelper.GetFunctions.
 */
namespace jalmeDor.Ins.RENNERO.Gui
{
    public class FunctionInt
    {
        public int index { get; set; }

        public string Name { get; set; }
    }
}
