namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// 申请单打印器: 全病历打印(102 clsEMR_ApplyType*)以此名调用的检查申请单打印, 即 clsApplyForm
    /// (PrintPreviewInvoke 读出申请单, printDoc_PrintPage 逐页绘制)
    /// </summary>
    public class FormPrinter : clsApplyForm
    {
    }
}
