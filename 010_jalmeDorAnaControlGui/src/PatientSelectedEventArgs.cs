/*
 * Declares the sender-and-arguments handler signature raised when a patient is selected.
 */
namespace jalmeDor.Ana.Control.Gui
{
    public delegate void PatientSelectedHandler(object sender, PatientSelectedEventArgs e);
}
