using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 日期时间选择控件
    /// </summary>
    public class ctlDateTimePicker : DateTimePicker
    {
    }
}
