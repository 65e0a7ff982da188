/*
 * Implements the CRWLib event interface and forwards each incoming event to the AxCRW wrapper that
 * owns it.
 */
namespace AxCRWLib
{
    /// <summary>
    /// This class handles events.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCRWEventMulticaster : CRWLib._DCRWEvents
    {
        
        private AxCRW parent;
        
        public AxCRWEventMulticaster(AxCRW parent)
        {
            this.parent = parent;
        }
        
        public virtual void RunLoad()
        {
            System.EventArgs e = new System.EventArgs();
            // RunLoad takes no arguments, so empty event arguments are passed, with the wrapper
            // itself as sender.
            parent.RaiseOnRunLoad(parent, e);
        }
    }
}
