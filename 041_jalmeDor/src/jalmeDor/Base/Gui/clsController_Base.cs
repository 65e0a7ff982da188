/*
 * Serves as the base controller for MDI child forms. Save and Print are empty virtual hooks, and
 * Exit closes and then disposes the given form. Set_GUI_Apperance, or its Ex variant for the
 * borderless form, wraps the form's m_epdMain ErrorProvider in a clsErrorProviderHandler and then
 * calls the overridable m_mthSetViewerComInfo hook. The finalizer and Dispose() share a single
 * disposal method.
 */
using System;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info ;
using com.obsania.Utility;

namespace jalmeDor.Base.Gui
{
    public class clsController_Base : IDisposable
    {
        private clsController_Security m_objSecurity;
        protected IPrincipal objPrincipal;
        public clsErrorProviderHandler m_ephHandler;
        public object m_objComInfo;
        bool IsDisposed;
        public clsController_Base()
        {
            m_objComInfo = null;
            m_objSecurity = new clsController_Security();
        }
        ~clsController_Base()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Managed references are dropped only on an explicit Dispose call, not from the finalizer.
        /// IsDisposed is set either way, so any later call skips the cleanup.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            if (!IsDisposed)
            {
                if (Disposing)
                {
                    m_objSecurity = null;
                    objPrincipal = null;
                    m_objComInfo = null;                                        
                }
            }
            IsDisposed = true;
        }
        public virtual void Save(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
        }
        public virtual void Print(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
        }
        public virtual void Exit(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The form is closed before it is disposed, so its closing handlers run while it is
            // still intact.
            frmMDI_Child_Base_in.Close();
            frmMDI_Child_Base_in.Dispose();
        }
        public virtual void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_mthSetErrorProvider(frmMDI_Child_Base_in.m_epdMain);
            m_mthSetViewerComInfo();
        }
        public virtual void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            m_mthSetErrorProvider(frmMDI_Child_Base_in.m_epdMain);
            m_mthSetViewerComInfo();
        }
        public void m_mthSetErrorProvider(ErrorProvider p_epdMain)
        {
            // Each call replaces the handler, so m_ephHandler reports to the ErrorProvider of the
            // form passed most recently.
            m_ephHandler = new clsErrorProviderHandler(p_epdMain);
        }
        public virtual void m_mthSetViewerComInfo()
        {
        }
    }
}
