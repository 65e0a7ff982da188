/*
 * Looks up family records through the family health records service, using a single string that
 * may be a name or an ID.
 */
using jalmeDor.Base.Gui;
using CommunityModule_HealthRecordSVC_IWcf;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_InhabitantEditFamilyCodeSelect :clsDomainController_Base 
    {
        /// <summary>
        /// 查询家庭信息,按家庭档案编号，姓名，或身份证号进行查询
        /// 一个人不可能属于多个家庭，不能按社区查询
        /// 显示记录
        /// </summary>
        /// <param name="p_strNameOrId">姓名或身份证号</param>
        /// <param name="p_dtbFamilyRecords"></param>
        /// <returns></returns>
        internal long m_lngSelectFamilyHealthRecords(string p_strNameOrId, ref DataTable p_dtbFamilyRecords)
        {
            long lngRes = 0;
            Inf_clsFamilyHealthRecordsSVC svcTemp = clsServiceProxyFactory.Create<Inf_clsFamilyHealthRecordsSVC>();
            // p_dtbFamilyRecords is a ref parameter here but is passed as out to the service, so
            // the table the caller supplies is never read and is always replaced.
            lngRes = svcTemp.m_lngSelectFamilyRecordsByDouble(objPrincipal, p_strNameOrId, out p_dtbFamilyRecords);
            return lngRes;
        }
    }
}
