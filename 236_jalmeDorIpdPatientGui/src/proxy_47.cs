using System.Security.Principal;



using jalmeDor.Ipd.ValueObject;

using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui{
}
