// Namespaces that the files of 医嘱执行's controller (clsCtl_MaterialConfirm) name in using lines only (nothing of them is used). No
// file of the tree that this part references declares them; each is declared here, empty, so that those using lines resolve.
namespace AxWMPLib { }
namespace Pub.Barcode { }
namespace Pub.PrintPreview { }
namespace Pub.Utility { }
namespace jalmeDor.Base.Gui.DataControl { }
namespace jalmeDor.Base.Login.ValueObject { }
namespace jalmeDor.Base.Svc { }
namespace jalmeDor.Interface.ValueObject { }
namespace jalmeDor.Ipd.Gui.Ctl.病区医嘱 { }
namespace jalmeDor.Ipd.Gui.Dcl.业务执行 { }
namespace jalmeDor.Ipd.Gui.Pub { }
namespace jalmeDor.Ipd.Gui.业务执行.医嘱计费 { }
namespace jalmeDor.Ipd.ValueObject.Data { }
namespace jalmeDor.Pub.BaseConstanst { }
