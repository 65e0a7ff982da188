using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 复苏室床位及其所配设备(013 frmPalinesthesia 的病床菜单): t_ana_pacubed, t_ana_pacubeddevice (012 frmPACUBedInfo 维护)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPACUBedQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllBedInfo(out clsPACUBed[] p_lstBed, string p_strHjalririaId)
        {
            DataTable dtbBed;
            long lngRes = clsParameterSqlTool.s_lngQuery("select bedid_chr, bedname_vchr, machineid_vchr, idflag_int from t_ana_pacubed where hjalririaid_chr = ? order by bedid_chr",
                out dtbBed, p_strHjalririaId);
            List<clsPACUBed> lstBed = new List<clsPACUBed>();
            foreach (DataRow dr in dtbBed.Rows)
            {
                clsPACUBed objBed = new clsPACUBed();
                objBed.m_strBedID = dr["bedid_chr"].ToString();
                objBed.m_strBedName = dr["bedname_vchr"].ToString();
                objBed.m_strMachineID = dr["machineid_vchr"].ToString();
                objBed.m_intIDFlag = dr["idflag_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["idflag_int"]);
                DataTable dtbDevice;
                clsParameterSqlTool.s_lngQuery(@"select d.* from t_ana_pacubeddevice b, t_ana_device d
 where b.deviceid_chr = d.deviceid_chr and b.hjalririaid_chr = d.hjalririaid_chr and b.bedid_chr = ? and b.hjalririaid_chr = ?", out dtbDevice, objBed.m_strBedID, p_strHjalririaId);
                objBed.m_lstDevice = clsEquipmentQuerySvc.s_lstDevices(dtbDevice);
                lstBed.Add(objBed);
            }
            p_lstBed = lstBed.ToArray();
            return lngRes;
        }
    }
}
