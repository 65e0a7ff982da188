/*
 * Holds a domain class with only an empty constructor.
 */
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    internal class clsDcl_DrugstoreMissingReport : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_DrugstoreMissingReport()
        {
        }
    }
}
