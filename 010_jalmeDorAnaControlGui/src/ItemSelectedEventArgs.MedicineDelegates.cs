/*
 * Declares medicine callbacks: one maps a medicine ID to a long, one takes nothing.
 */
namespace jalmeDor.Ana.Control.Gui
{
    public delegate long BeforeReturnMedicineInfo(string p_strMedicineID);

    public delegate void MecicineCancelAndReturn();
}
