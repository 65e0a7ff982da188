// 194 用到的、别的部件已有的类: 在此按名引入 (188 的 ToolBox 项/医保字典项/面板参数/UtilHelper, 183 的功能项, 184 的 HttpResult).
global using ToolBoxItem = jalmeDor.Ins.GZYBProjectApi.Gui.ToolBoxItem;
global using ToolBoxCategory = jalmeDor.Ins.GZYBProjectApi.Gui.ToolBoxCategory;
global using ToolBoxItemCollection = jalmeDor.Ins.GZYBProjectApi.Gui.ToolBoxItemCollection;
global using DoubleClickItemEventHandler = jalmeDor.Ins.GZYBProjectApi.Gui.DoubleClickItemEventHandler;
global using YBDictItemInfo = jalmeDor.Ins.GZYBProjectApi.Gui.YBDictItemInfo;
global using YBCustomerParameters = jalmeDor.Ins.GZYBProjectApi.Gui.YBCustomerParameters;
global using FunctionClass = jalmeDor.Ins.RENNERO.Gui.FunctionClass;
global using WaittingUI = jalmeDor.Pub.Utility.WaitForm.WaittingUI;
global using PopupControl;
global using YBDictManage = jalmeDor.Ins.GZYBProjectApi.Gui.YBDictManage;
global using clsInsPublic = jalmeDor.Ins.GZYBProjectApi.Gui.clsInsPublic;
