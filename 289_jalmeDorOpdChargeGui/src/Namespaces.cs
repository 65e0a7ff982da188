// Namespaces that files of this part name in using lines only (nothing of them is used). No file of the tree
// declares them; each is declared here, empty, so that those using lines resolve.
namespace jalmeDor.Base.Login.Gui { }
namespace jalmeDor.Base.Login.Info { }
namespace jalmeDor.Base.Wts { }
namespace jalmeDor.Opd.ValueObject.Error { }
namespace jalmeDor.Pub.ThirdPartyPayment { }
namespace jalmeDor.Pub.ThirdPartyPayment.Gui { }
namespace jalmeDor.Valrilor.ElectronicInvoice.Global { }
namespace jalmeDor.Valrilor.ElectronicInvoice.Gui { }
namespace DataWindow { }
namespace jalmeDor.Opd.Led { }
