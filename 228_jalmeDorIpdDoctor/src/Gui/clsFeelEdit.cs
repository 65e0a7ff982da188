/*
 * Holds an order's ID, patient and order names, exit state, and a feel result as text and number.
 */
namespace jalmeDor.Ipd.Doctor.Gui
{
    public class clsFeelEdit
    {
        public string m_strOrderID = "";
        public string m_strPatientName = "";
        public string m_strOrderName = "";
        public int m_intExitState = 0;
        public string m_strFeelResult = "";
        public int m_intFeelResult = 0;
    }
}
