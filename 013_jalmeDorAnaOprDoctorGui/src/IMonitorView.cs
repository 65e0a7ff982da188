/*
 * An operating, dockable monitor view whose IP can be set but not read back.
 */
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 监视器窗体
    /// </summary>
    public interface IMonitorView : IOperatingView, IDockContent
    {
        string m_strMonitorIP { set;}
    }
}
