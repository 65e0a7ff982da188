namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// 工具栏按钮的操作类型(clsToolbar_Button_VO.intOperation_Type): 0 底层操作, 1 表单操作, 2 自定义操作
    /// </summary>
    public enum enuToolbar_Button_Operation_Type
    {
        /// <summary>
        /// 底层操作: 由当前MDI子窗口的控制器(或Emr.Base.Gui的clsEdit)执行同名方法
        /// </summary>
        Build_In_Operation = 0,
        /// <summary>
        /// 表单操作: 打开DLL中的MDI子窗口
        /// </summary>
        MDI_Child = 1,
        /// <summary>
        /// 自定义操作: 执行DLL中某个类的无参方法
        /// </summary>
        User_Defined_Operation = 2
    }
}
