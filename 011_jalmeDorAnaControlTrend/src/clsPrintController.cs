/*
 * Declares clsPrintController, which has only an empty constructor and holds no state.
 */
namespace jalmeDor.Ana.Control.Trend
{
    public class clsPrintController
    {
        public clsPrintController()
        {
            
        }
    }
}
