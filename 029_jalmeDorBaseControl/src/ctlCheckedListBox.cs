using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 勾选列表
    /// </summary>
    public class ctlCheckedListBox : CheckedListBox
    {
    }
}
