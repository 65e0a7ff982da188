// 179 用到的公共类 (UtilHelper, UserSettlementData, 扩展方法) 在 jalmeDor.Ins.ExamineAndRemind.Gui.Common; 等待窗为 340 的 WaittingUI.
global using jalmeDor.Ins.ExamineAndRemind.Gui.Common;
global using WaittingUI = jalmeDor.Pub.Utility.WaitForm.WaittingUI;
// 9001 签到入参/出参: 与 194 共用 195 Ins.SDJNYB.ValueObject 的那一份 (外壳为 180 的 IYBApiDataRequest/Response).
global using RequestApi9001_Vo = jalmeDor.Ins.SDJNYB.ValueObject.RequestApi9001_Vo;
global using RequestApi9001_data_Vo = jalmeDor.Ins.SDJNYB.ValueObject.RequestApi9001_data_Vo;
global using ResponseApi9001_Vo = jalmeDor.Ins.SDJNYB.ValueObject.ResponseApi9001_Vo;
