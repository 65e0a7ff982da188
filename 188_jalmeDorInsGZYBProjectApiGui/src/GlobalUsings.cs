// 188 用到的、别的部件已有的类: 在此按名引入(183 的多记录选择窗, 340 的等待窗).
global using frmYBMultiRecChoose = jalmeDor.Ins.RENNERO.Gui.frmYBMultiRecChoose;
global using WaittingUI = jalmeDor.Pub.Utility.WaitForm.WaittingUI;
