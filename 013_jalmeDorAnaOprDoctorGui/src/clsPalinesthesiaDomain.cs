/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class clsPalinesthesiaDomain
    {
        public clsPalinesthesiaDomain() { }
    }
}
