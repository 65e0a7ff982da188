namespace jalmeDor.Opd.Register.Gui
{
    public partial class clsController_Patient : jalmeDor.Base.Gui.clsController_Base
    {
    }
}
