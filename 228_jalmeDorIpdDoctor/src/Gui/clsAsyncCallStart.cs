/*
 * Declares a parameterless delegate type that returns nothing.
 */
namespace jalmeDor.Ipd.Doctor.Gui
{
    public delegate void clsAsyncCallStart();
}
