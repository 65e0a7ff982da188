/*
 * Builds the control by adding the designer's quantity, unit and route input strips to the
 * inherited layout.
 */
namespace jalmeDor.Ana.Control.Gui
{
    public partial class clsSingleSelection : clsMedicationSelection
    {
        public clsSingleSelection()
        {
            InitializeComponent();
        }
    }
}
