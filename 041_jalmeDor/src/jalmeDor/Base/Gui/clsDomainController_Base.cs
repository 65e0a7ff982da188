using System;
using System.Security.Principal;

namespace jalmeDor.Base.Gui
{
    /// <summary>
    /// 领域控制器基类
    /// Base of the domain controllers (clsDcl_*), which call the middle tier through
    /// clsServiceProxyFactory. objPrincipal is handed to the services' IPrincipal parameter; like
    /// clsController_Base it is never assigned, and the middle tier takes a null principal as a
    /// call that needs no privilege check.
    /// </summary>
    public class clsDomainController_Base : IDisposable
    {
        protected IPrincipal objPrincipal;
        bool IsDisposed;

        public clsDomainController_Base()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool Disposing)
        {
            if (!IsDisposed)
            {
                if (Disposing)
                {
                    objPrincipal = null;
                }
            }
            IsDisposed = true;
        }
    }
}
