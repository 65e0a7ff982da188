/*
 * A plain rectangle of four ints, laid out sequentially so it can be passed to native okapi32
 * calls.
 */
namespace jalmeDor.Ris.Control
{
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
