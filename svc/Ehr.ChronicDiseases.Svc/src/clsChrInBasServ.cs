using System;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using EhrVO = jalmeDor.Ehr.ValueObject;
using Cs = jalmeDor.CommunitySystemVO;
using Srv = jalmeDor.CommunityModule_ChronicDiseasesServer;

namespace jalmeDor.Ehr.ChronicDiseases.Svc
{
    /// <summary>
    /// 慢病居民基本信息(Ehr.ChronicDiseases.Gui.Inf_clsChrInBasServ)
    /// 交给社区慢病服务 CommunityModule_ChronicDiseasesServer.clsChrInBasServ 处理
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsChrInBasServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetInhBaseInfoByID(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaId, out EhrVO.clsChrInBasInfo p_objRecord)
        {
            Cs.clsChrInBasInfo objRecord = null;
            long lngRes = new Srv.clsChrInBasServ().m_lngGetInhBaseInfoByID(p_objPrincipal, p_strPatientId, out objRecord);
            p_objRecord = clsVOCopy.m_objCopy<EhrVO.clsChrInBasInfo>(objRecord);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetInhBaseInfoArr(IPrincipal p_objPrincipal, string p_strName, string p_strHjalririaId, out EhrVO.clsChrInBasInfo[] p_objResultArr)
        {
            Cs.clsChrInBasInfo[] objResultArr = null;
            long lngRes = new Srv.clsChrInBasServ().m_lngGetInhBaseInfoArr(p_objPrincipal, p_strName, out objResultArr);
            p_objResultArr = clsVOCopy.m_objCopyArr<EhrVO.clsChrInBasInfo>(objResultArr);
            return lngRes;
        }
    }
}
