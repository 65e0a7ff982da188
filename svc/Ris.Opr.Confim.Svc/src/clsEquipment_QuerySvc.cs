using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Svc
{
    /// <summary>
    /// DICOM设备查询服务 (登记界面): the imaging devices of t_bse_dicom_equipment.
    /// </summary>
    public class clsEquipment_QuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 设备: those of the modalities in the comma list p_strModality (US, CT, ...), all for an empty list.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEquipments(string p_strModality, out List<clsDicomEquipment> p_lstEquipment)
        {
            p_lstEquipment = new List<clsDicomEquipment>();
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = @"select equipmentid_chr, stationname_vchr, modality_chr, manufacturer_vchr, manufacturermodelname_vchr,
       deviceserialnumber_vchr, softwareversions_vchr, institutionname_vchr, institutionaddress_vchr, institutionaldeptname_vchr
  from t_bse_dicom_equipment";
                List<string> lstModality = new List<string>();
                if (!string.IsNullOrEmpty(p_strModality))
                {
                    foreach (string s in p_strModality.Split(','))
                    {
                        if (s.Trim().Length > 0) lstModality.Add(s.Trim());
                    }
                }
                IDataParameter[] objParams = new IDataParameter[0];
                if (lstModality.Count > 0)
                {
                    objHRPServ.CreateDatabaseParameter(lstModality.Count, out objParams);
                    string[] arrMark = new string[lstModality.Count];
                    for (int i = 0; i < lstModality.Count; i++)
                    {
                        arrMark[i] = "?";
                        objParams[i].Value = lstModality[i];
                    }
                    strSQL += " where modality_chr in (" + string.Join(",", arrMark) + ")";
                }
                strSQL += " order by equipmentid_chr";
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                if (lngRes > 0)
                {
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        clsDicomEquipment objEquipment = new clsDicomEquipment();
                        objEquipment.m_strEquipmentID = dr["equipmentid_chr"].ToString().Trim();
                        objEquipment.m_strStationName = dr["stationname_vchr"].ToString().Trim();
                        objEquipment.m_strModality = dr["modality_chr"].ToString().Trim();
                        objEquipment.m_strManufacturer = dr["manufacturer_vchr"].ToString().Trim();
                        objEquipment.m_strManufacturerModelName = dr["manufacturermodelname_vchr"].ToString().Trim();
                        objEquipment.m_strDeviceSerialNumber = dr["deviceserialnumber_vchr"].ToString().Trim();
                        objEquipment.m_strSoftwareVersions = dr["softwareversions_vchr"].ToString().Trim();
                        objEquipment.m_strInstitutionName = dr["institutionname_vchr"].ToString().Trim();
                        objEquipment.m_strInstitutionAddress = dr["institutionaddress_vchr"].ToString().Trim();
                        objEquipment.m_strInstitutionalDepartmentName = dr["institutionaldeptname_vchr"].ToString().Trim();
                        p_lstEquipment.Add(objEquipment);
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }
    }
}
