using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    ///医师终端基础数据维护必须实现的服务接口
    /// </summary>
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsMaMainTenaceRequireSvc")]
    public interface Inf_clsMaMainTenaceRequireSvc
    {

        /// <summary>
        ///修改特殊的病人诊疗项目类型
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        long m_lngUpdateSPECORDERCATE(clsSpecordercateVO p_objVO, string p_strHjalririaID);

        /// <summary>
        /// 增加特殊病人的诊疗项目类型
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        long m_lngInsertSPECORDERCATE(clsSpecordercateVO p_objVO, string p_strHjalririaID);
        






    }
}
