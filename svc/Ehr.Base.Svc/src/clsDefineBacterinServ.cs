using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Ehr.ChronicDiseases.Svc;
using EhrVO = jalmeDor.Ehr.ValueObject;
using Cs = jalmeDor.CommunitySystemVO;
using Srv = jalmeDor.CommunitySystem_MainServer;

namespace jalmeDor.Ehr.Base.Svc
{
    /// <summary>
    /// 计免(Ehr.Base.Gui.Inf_clsDefineBacterinServ): 100 Ehr.Interface 读儿童的接种记录、疫苗简称和卫生机构,
    /// 交给社区主服务 CommunitySystem_MainServer.clsDefineBacterinServ 处理
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsDefineBacterinServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetImunityRecord(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaId, out EhrVO.clsChildWithHISInfo_VO p_objRecord)
        {
            Cs.clsChildWithHISInfo_VO objRecord = null;
            long lngRes = new Srv.clsDefineBacterinServ().m_lngGetImunityRecord(p_objPrincipal, p_strPatientId, out objRecord);
            p_objRecord = clsVOCopy.m_objCopy<EhrVO.clsChildWithHISInfo_VO>(objRecord);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetImmunityRecirdByCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strHjalririaId, out EhrVO.clsChildWithHISInfo_VO p_objRecord)
        {
            Cs.clsChildWithHISInfo_VO objRecord = null;
            long lngRes = new Srv.clsDefineBacterinServ().m_lngGetImmunityRecirdByCode(p_objPrincipal, p_strInhabitantCode, out objRecord);
            p_objRecord = clsVOCopy.m_objCopy<EhrVO.clsChildWithHISInfo_VO>(objRecord);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetMinBacterins(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return new Srv.clsDefineBacterinServ().m_lngGetMinBacterins(p_objPrincipal, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngGetHjalririaInfo(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return new Srv.clsDefineBacterinServ().m_lngGetHjalririaInfo(p_objPrincipal, out p_dtResult);
        }
    }
}
