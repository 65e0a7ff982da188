namespace jalmeDor.Ris.Base.Gui
{
    /// <summary>
    /// RIS展示层(Presenter)基类: a view hands itself to its presenter through View (the view's
    /// Presenter property sets it); the presenter then wires the view's events and fills it in OnViewSet.
    /// </summary>
    /// <typeparam name="TView">the view's interface</typeparam>
    public abstract class clsPresenter<TView> where TView : class
    {
        private TView m_objView;

        /// <summary>
        /// 界面: setting it calls OnViewSet.
        /// </summary>
        public TView View
        {
            get { return m_objView; }
            set
            {
                m_objView = value;
                OnViewSet();
            }
        }

        /// <summary>
        /// 界面设置后的初始化 (wire the view's events, load its data).
        /// </summary>
        protected virtual void OnViewSet()
        {
        }
    }
}
