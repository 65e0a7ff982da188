// 202 用到的、别的部件已有的类: 在此按名引入(340 的等待窗 WaittingUI, 代码以 Waitting 称之).
global using Waitting = jalmeDor.Pub.Utility.WaitForm.WaittingUI;
// 数据处理类 clsDcl_YB 在 jalmeDor.Ins.GALRETIA.Dcl(clsCtl_OpdCharge 按此名引用), 其余文件不带 using 直接用它.
global using jalmeDor.Ins.GALRETIA.Dcl;
// 打印对话框 frmPrintDialog 在 054 Pub.PrintPreview.
global using frmPrintDialog = jalmeDor.Pub.PrintPreview.frmPrintDialog;
