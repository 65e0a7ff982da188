// 201 用到的、别的部件已有的类: 在此按名引入(340 的等待窗).
global using WaittingUI = jalmeDor.Pub.Utility.WaitForm.WaittingUI;
