// Namespaces that files of this part name in using lines only (nothing of them is used). No file of the tree
// declares them; each is declared here, empty, so that those using lines resolve.
namespace DataWindow { }
namespace EliteControl { }
namespace Opd.Print.Recipe { }
namespace Webrt.Gui { }
namespace jalmeDor.Base.ControlUtil { }
namespace jalmeDor.Base.Global.Auxiliary { }
namespace jalmeDor.Base.Global.Data.Public { }
namespace jalmeDor.Base.Global.NoticeInfo { }
namespace jalmeDor.Base.Login.DBAccess { }
namespace jalmeDor.Base.Login.Gui { }
namespace jalmeDor.Base.Login.Service { }
namespace jalmeDor.Med.Dcl { }
namespace jalmeDor.Med.Print.Rpt { }
namespace jalmeDor.Opd.Dcl { }
namespace jalmeDor.Opd.Pharmacy.Dcl { }
namespace jalmeDor.Print.Recipe { }
namespace jalmeDor.Pub.BarcodeHelper { }
namespace jalmeDor.Pub.MsgQueue { }
namespace jalmeDor.ReadCard { }
namespace jalmeDor.RegDiagTreat.ValueObject { }
namespace jalmeDor.WaitWindow { }
namespace DataWindow.Data { }
namespace jalmeDor.Base.Gui.Login { }
