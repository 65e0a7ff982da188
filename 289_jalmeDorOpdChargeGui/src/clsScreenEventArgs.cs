using System;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 扫描条转换(客户显示屏)事件参数: ShowChangeEventHandler / ShowSbMnyEventHandler 的参数
    /// </summary>
    public class clsScreenEventArgs : EventArgs
    {
    }
}
