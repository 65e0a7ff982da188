using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Common;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Ehr.BLL;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.ExtensionMethods;
using jalmeDor.Ehr.Control;
using jalmeDor;
using jalmeDor.Ehr.GUI;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 精神疾病患者信息补充（beltanex）
    /// </summary>
    public partial class ctlMentalIllnessInfoComplement_lj : ctlCSBaseControl, IWorkItem
    {
    }
}
