/*
 * Fetches the ICD-10 list for one p_strHjalririaID by forwarding it to
 * Inf_clsInfectionRecordSvc.m_lngGetInfICDList through a proxy made fresh on each call; nothing is
 * kept between calls.
 */
using System;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    public class clsDcl_InfectICD10 : clsDomainController_Base
    {
        #region 

        public long m_GetInfICDInfo(string p_strHjalririaID, out DataTable p_ICD10List)
        {
            // Assigned up front because C# requires the out table to be set on every path,
            // including the catch, where the error is only logged and 0 is returned.
            p_ICD10List = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetInfICDList(p_strHjalririaID, out p_ICD10List);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_m_lngGetInfICDList操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }
       
        #endregion
    }
}
