/*
 * Declares print and print-preview commands, both parameterless and void.
 */
namespace jalmeDor.Ana.Base.Gui
{
    public interface IPrintable
    {
        void Print();
        void PrintPrivew();
    }
}
