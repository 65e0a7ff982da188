using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 监护仪换了IP时(013 clsDataProcessor)按新IP找在用的监护仪(t_ana_device, 类别0001); 有手术间时把它配给该手术间(t_ana_oproomdevice),
    /// 替下原配的监护仪
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEquipmentModifySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSwitchDevice(string p_strDeviceIP, string p_strOldDeviceID, out string p_strNewDeviceID, string p_strHospitlid_chr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deviceid_chr from t_ana_device
 where ip_vchr = ? and typeid_chr = '0001' and status_int = 1 and hjalririaid_chr = ? order by deviceid_chr", out dtbValue, p_strDeviceIP, p_strHospitlid_chr);
            p_strNewDeviceID = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString().Trim() : p_strOldDeviceID;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngSwitchRoomDevice(string p_strDeviceIP, string p_strRoomID, out string p_strNewDeviceID, string p_strHospitlid_chr)
        {
            long lngRes = m_lngSwitchDevice(p_strDeviceIP, string.Empty, out p_strNewDeviceID, p_strHospitlid_chr);
            if (lngRes <= 0 || p_strNewDeviceID.Length == 0)
            {
                return lngRes;
            }
            lngRes = clsAnaDictSqlHelper.s_lngExecute("delete from t_ana_oproomdevice where roomid_chr = ? and typeid_chr = '0001' and hjalririaid_chr = ?",
                p_strRoomID, p_strHospitlid_chr);
            if (lngRes < 0)
            {
                return lngRes;
            }
            return clsAnaDictSqlHelper.s_lngExecute("insert into t_ana_oproomdevice (roomid_chr, deviceid_chr, hjalririaid_chr, typeid_chr) values (?, ?, ?, '0001')",
                p_strRoomID, p_strNewDeviceID, p_strHospitlid_chr);
        }
    }
}
