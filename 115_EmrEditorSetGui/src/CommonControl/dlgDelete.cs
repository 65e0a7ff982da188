namespace Emr.EditorSet.Gui.CommonControl
{
    /// <summary>
    /// 删除确认框 (即 Base.ResourceDic 的 dlgDelete)：确定 DialogResult = true，取消或关闭为 false/null
    /// </summary>
    public class dlgDelete : Base.ResourceDic.dlgDelete
    {
    }
}
