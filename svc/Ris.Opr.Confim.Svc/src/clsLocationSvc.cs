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
    /// 检查部位服务 (登记界面): the check parts of t_bse_pacs_check_part, the table the PACS booking
    /// keeps its parts in (Pacs.Base.Common clsPacsPbulicModfiySvc).
    /// </summary>
    public class clsLocationSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 检查部位: those of the check types (category ids) in the comma list p_strType, all for an
        /// empty list.
        /// </summary>
        [AutoComplete]
        public long m_lngGetLocations(string p_strType, out List<clsLocation> p_lstLocation)
        {
            p_lstLocation = new List<clsLocation>();
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = @"select t.part_id_chr, t.part_name_vchr, t.category_id_chr
  from t_bse_pacs_check_part t";
                List<string> lstType = new List<string>();
                if (!string.IsNullOrEmpty(p_strType))
                {
                    foreach (string s in p_strType.Split(','))
                    {
                        if (s.Trim().Length > 0) lstType.Add(s.Trim());
                    }
                }
                IDataParameter[] objParams = new IDataParameter[0];
                if (lstType.Count > 0)
                {
                    objHRPServ.CreateDatabaseParameter(lstType.Count, out objParams);
                    string[] arrMark = new string[lstType.Count];
                    for (int i = 0; i < lstType.Count; i++)
                    {
                        arrMark[i] = "?";
                        objParams[i].Value = lstType[i];
                    }
                    strSQL += " where t.category_id_chr in (" + string.Join(",", arrMark) + ")";
                }
                strSQL += " order by t.part_id_chr";
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                if (lngRes > 0)
                {
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        clsLocation objLocation = new clsLocation();
                        objLocation.m_strLocationID = dr["part_id_chr"].ToString().Trim();
                        objLocation.m_strLocationName = dr["part_name_vchr"].ToString().Trim();
                        int intType;
                        if (int.TryParse(dr["category_id_chr"].ToString().Trim(), out intType))
                        {
                            objLocation.m_intCheckType = intType;
                        }
                        p_lstLocation.Add(objLocation);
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
