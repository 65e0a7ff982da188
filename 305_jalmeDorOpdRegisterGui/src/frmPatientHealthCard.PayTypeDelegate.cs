/*
 * Declares a void, parameterless delegate type nested in the patient health-card form, for
 * callbacks that take and return nothing.
 */
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using DataWindow;
using Valrilor.ElectronicInvoice;
using Valrilor.ElectronicInvoice.ValueObject;
using Valrilor.ElectronicInvoice.ValueObject.Private;
namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmPatientHealthCard : frmMDI_Child_Base
    {
        public delegate void envTabPayType();
    }
}
