// 本部件的 using 行指向的命名空间, 其库不在树中, 且文件未使用其中任何类型:
// 每个命名空间只需一个最小声明, using 行即可编译 (不含逻辑).
namespace jalmeDor.Base.Gui.SubForm { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Base.Info { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Base.VO { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.DictionaryTool.Gui.commom { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.BasicData { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.CheckIn { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.ClaimManage { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.FeesInfo { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.HistoryQuery { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.Info { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ins.OrgClaimMGT { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Ipd.Gui { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Opd.Gui { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Pub.Gui { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.Pub.UI.frmIC { internal static class clsNamespaceAnchor { } }
namespace jalmeDor.ValueObject.Base { internal static class clsNamespaceAnchor { } }
