using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// frmYBCustomerManage 左侧功能项打开的面板的基类: 创建后由窗体写入医保类别 ybEnum.
    /// </summary>
    public class UserControlBase : UserControl
    {
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
    }

    /// <summary>
    /// frmYBCustomerManage 记下当前面板时所取的接口 (当前面板未实现时为 null).
    /// </summary>
    public interface IEvnetHandler
    {
    }

    /// <summary>
    /// 带参数的医保客户服务面板 (UCYBCustomerM401).
    /// </summary>
    interface IUCYBCustomer
    {
        YBCustomerParameters Parameters { get; set; }
    }
}
