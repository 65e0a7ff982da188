using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using System.Security.Principal;
namespace jalmeDor.Ipd.Patient.Gui
{                         
    /// <summary>
    /// This binds to Ipd.Charge.Svc.dll, a different assembly from the patient interfaces.
    /// m_lngGetPayType passes neither principal nor hjalriria ID.
    /// </summary>
    [
        ComImportAttribute("Ipd.Charge.Svc.dll","jalmeDor.Ipd.Charge.Svc.clsCommonQuery")
    ]
    public interface Inf_clsChargeCommonQuery
    {
        #region 收费项目处理
        /// <summary>
        /// 根据收费类型获取支付类型
        /// </summary>
        /// <param name="p_intPayType">收费类型</param>
        /// <param name="dt">支付类型集合</param>
        /// <returns></returns>
        long m_lngGetPayType(int p_intPayType, out DataTable dt);
        #endregion

    }
 

}
