/*
 * Keeps one patient record in a static field behind a static property, so every caller in the
 * process reads and replaces the same current patient; it stays null until something assigns it.
 */
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ipd.Doctor.Gui
{
    public class clsPatientBaseInfo
    {
        static private clsPatientBaseInfo_VO m_objGlobalPatient;  //当前病人基本信息记录

        /// <summary>
        /// 当前病人全局信息
        /// 在生产医嘱中，用到病人信息的地方不用一个一个去传 直接使用这个属性
        /// </summary>
        static public jalmeDor.Ipd.ValueObject.clsPatientBaseInfo_VO m_ObjGlobalPatient
        {
            get
            {
                return clsPatientBaseInfo.m_objGlobalPatient;
            }
            set
            {
                clsPatientBaseInfo.m_objGlobalPatient = value;
            }
        }
    }
}
