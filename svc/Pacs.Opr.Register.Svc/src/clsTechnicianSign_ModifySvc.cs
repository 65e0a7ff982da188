using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.Base.Common;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// 技师签名保存服务: 部位签名交给 312 clsPacsPbulicModfiySvc.m_lngUpdateSign;
    /// SZ 版本另把签名技师写到该登记的报告(imagereport 的操作医生)
    /// </summary>
    public class clsTechnicianSign_ModifySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngUpdateSign(string p_strOrderID, List<clsCheckPartSign> p_lstSign, string p_strHjalririaID)
        {
            return new clsPacsPbulicModfiySvc().m_lngUpdateSign(p_strOrderID, p_lstSign, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateSignSZ(string p_strOrderID, List<clsCheckPartSign> p_lstSign, string p_strReportID, string p_strHjalririaID)
        {
            long lngRes = new clsPacsPbulicModfiySvc().m_lngUpdateSign(p_strOrderID, p_lstSign, p_strHjalririaID);
            if (lngRes <= 0 || string.IsNullOrEmpty(p_strReportID) || p_lstSign == null || p_lstSign.Count == 0)
            {
                return lngRes;
            }
            List<string> lstID = new List<string>();
            List<string> lstName = new List<string>();
            foreach (clsCheckPartSign objSign in p_lstSign)
            {
                if (!string.IsNullOrEmpty(objSign.m_strTechnicianID) && !lstID.Contains(objSign.m_strTechnicianID))
                {
                    lstID.Add(objSign.m_strTechnicianID);
                    lstName.Add(objSign.m_strTechnicianName);
                }
            }
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = string.Join(",", lstID.ToArray());
                objParams[1].Value = string.Join(",", lstName.ToArray());
                objParams[2].Value = p_strReportID;
                objParams[3].Value = p_strHjalririaID;
                long lngRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL("update imagereport set oprdoctorid_chr = ?, oprdoctorname_chr = ? where reportid = ? and hjalririaid_chr = ?", out lngRows, objParams);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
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
