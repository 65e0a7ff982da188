/*
 * Fetches auxiliary order category records by loading Ipd.Interface.dll at runtime and calling its
 * order interface through dynamic dispatch.
 */
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 系统信息设置
    /// </summary>
    public class clsDomainSystemSetting : clsDomainController_Base
    {
        /// <summary>
        /// 获取辅助医嘱标记
        /// </summary>
        /// <returns>各医嘱参数集</returns>
        public long m_lngGetAidOrderCate(out Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            
            // The path is built from the startup folder, so the DLL must sit beside the
            // executable.
            System.Reflection.Assembly EmrLibrary = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ipd.Interface.dll");
            dynamic BIHOrder = EmrLibrary.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            p_objResultArr = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[0];
            // Bound at runtime, so a missing type, a missing method or a non-long result fails
            // here rather than at compile time.
            return BIHOrder.m_lngGetAidOrderCate("", out p_objResultArr);
        }

    }
}
