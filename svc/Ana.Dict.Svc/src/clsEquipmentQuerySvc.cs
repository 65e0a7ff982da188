using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉设备查询(012 frmPACUBedInfo, 013 clsDataPlatform, 麻醉记录单选手术间时的监护仪): 表 t_ana_device, 类别 typeid_chr 0001 监护仪 / 0002 呼吸机
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEquipmentQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取本院所有在用设备: 表与设备数组同时返回
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDevices(ref DataTable dtbValue, out clsDevice[] objDeviceArr, string p_strHospitlid_chr)
        {
            objDeviceArr = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select deviceid_chr, typeid_chr, typename_vchr, number_vchr, modelid_chr, modelname_vchr, driver_vchr,
       interfacetype_vchr, ip_vchr, port_vchr, localport_vchr, com_vchr, baudrate_vchr, databit_vchr, paritybit_vchr,
       stopbit_vchr, manufacturer_vchr, devicename_vchr
  from t_ana_device
 where hjalririaid_chr = ? and status_int = 1
 order by typeid_chr, number_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHospitlid_chr;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    objDeviceArr = s_lstDevices(dtbValue).ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 手术间所配的在用设备(t_ana_oproomdevice)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDevice(string p_strRoomID, out List<clsDevice> p_lstDevice, string p_strHospitlid_chr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.* from t_ana_device d, t_ana_oproomdevice r
 where r.deviceid_chr = d.deviceid_chr and r.hjalririaid_chr = d.hjalririaid_chr and r.roomid_chr = ? and r.hjalririaid_chr = ? and d.status_int = 1
 order by d.typeid_chr", out dtbValue, p_strRoomID, p_strHospitlid_chr);
            p_lstDevice = s_lstDevices(dtbValue);
            return lngRes;
        }

        public static List<clsDevice> s_lstDevices(DataTable p_dtbValue)
        {
            List<clsDevice> lstDevice = new List<clsDevice>();
            foreach (DataRow dr in p_dtbValue.Rows)
            {
                clsDevice objDevice = new clsDevice();
                objDevice.m_strDeviceID = dr["deviceid_chr"].ToString().Trim();
                objDevice.m_strTypeID = dr["typeid_chr"].ToString().Trim();
                objDevice.m_strTypeName = dr["typename_vchr"].ToString().Trim();
                objDevice.m_strNumber = dr["number_vchr"].ToString().Trim();
                objDevice.m_strModelID = dr["modelid_chr"].ToString().Trim();
                objDevice.m_strModelName = dr["modelname_vchr"].ToString().Trim();
                objDevice.m_strDriver = dr["driver_vchr"].ToString().Trim();
                objDevice.m_strInterfaceType = dr["interfacetype_vchr"].ToString().Trim();
                objDevice.m_strIP = dr["ip_vchr"].ToString().Trim();
                objDevice.m_strPort = dr["port_vchr"].ToString().Trim();
                objDevice.m_strLocalPort = dr["localport_vchr"].ToString().Trim();
                objDevice.m_strCom = dr["com_vchr"].ToString().Trim();
                objDevice.m_strBaudRate = dr["baudrate_vchr"].ToString().Trim();
                objDevice.m_strDataBit = dr["databit_vchr"].ToString().Trim();
                objDevice.m_strParityBit = dr["paritybit_vchr"].ToString().Trim();
                objDevice.m_strStopBit = dr["stopbit_vchr"].ToString().Trim();
                objDevice.m_strManufacturer = dr["manufacturer_vchr"].ToString().Trim();
                objDevice.m_strDeviceName = dr["devicename_vchr"].ToString().Trim();
                lstDevice.Add(objDevice);
            }
            return lstDevice;
        }
    }
}
