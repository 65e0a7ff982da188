namespace jalmeDor.Ris.Base.Gui
{
    /// <summary>
    /// RIS界面(View)的公共接口: the mark of every RIS view that a clsPresenter drives
    /// (IPreRegistrationView, IRequisitionView, ...). Each view's own interface holds its members.
    /// </summary>
    public interface IRISView
    {
    }
}
