using System.Security.Principal;



using jalmeDor.Ipd.ValueObject;

using jalmeDor.Ins.ValueObject;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui{
}
