using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 监护参数曲线颜色的保存(013 clsAnaParameterDomain): 交给 Ana.Dict.Svc clsParameterColorSvc (t_ana_monitorparam)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsParameterColorSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngUpdateParmInfo(string p_intParam_id, string p_strRGBvalue, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Dict.Svc.clsParameterColorSvc().m_lngUpdateParmInfo(p_intParam_id, p_strRGBvalue, p_strHjalririaId);
        }
    }
}
