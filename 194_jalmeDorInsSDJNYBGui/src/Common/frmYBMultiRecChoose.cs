namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 多条记录选一条 (登记记录等): 即 183 的 frmYBMultiRecChoose, 以本模块的名称引用.
    /// </summary>
    public class frmYBMultiRecChoose : jalmeDor.Ins.RENNERO.Gui.frmYBMultiRecChoose
    {
    }
}
