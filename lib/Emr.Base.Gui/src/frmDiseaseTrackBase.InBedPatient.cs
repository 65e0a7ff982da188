using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    public partial class frmDiseaseTrackBase
    {
        /// <summary>
        /// 设定病人(以在床病人对象传入; 列表窗体的当前病人即 clsEmrPatient_VO), 并打开其在 p_dtmOpenDate 的记录
        /// </summary>
        public void m_mthSetDiseaseTrackInfo(clsEmrInBedPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_mthSetDiseaseTrackInfo(p_objPatient as clsEmrPatient_VO, p_dtmOpenDate);
        }
    }
}
