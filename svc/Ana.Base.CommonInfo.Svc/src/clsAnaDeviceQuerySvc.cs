using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 麻醉设备查询(Inf_clsAnaDeviceQuerySvc): t_ana_device
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaDeviceQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院在用设备(设备选择框: deviceid_chr, number_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAnaDevice(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deviceid_chr, number_vchr as number_chr, typeid_chr, typename_vchr, modelname_vchr,
       driver_vchr, interfacetype_vchr, ip_vchr, port_vchr, devicename_vchr
  from t_ana_device
 where hjalririaid_chr = ? and status_int = 1
 order by deviceid_chr", out p_dtResult, p_strHospitlid_chr);
        }
    }
}
