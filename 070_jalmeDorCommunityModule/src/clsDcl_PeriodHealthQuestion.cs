/*
 * Supplies the periodic health questionnaire screen with lookup tables and with the
 * questionnaire's server operations. Three lookups read dictionary lists by a fixed id string and
 * the investigator list reads employees, all scoped by the global hjalriria id. The save, single
 * delete, select and delete-all calls go to Inf_clsInhabitantRecordsSVC. Each method sets lngRes
 * to 0, overwrites it with the service result and returns it, so no state is kept between calls.
 */
using System.Data;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller for periodic health questionnaires and their lookup lists. Its dictionary proxies
    /// name global::Base because inside jalmeDor a bare Base would resolve to jalmeDor.Base.
    /// </summary>
    public class clsDcl_PeriodHealthQuestion : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取职业类型
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetOccupation(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
            // The dictionary id is a string literal, not an int like the kinds in
            // clsDcl_MedicalRecord, and the hjalriria id is read from the global settings on each
            // call.
            lngRes = dcl.m_lngGetAID_DICTList(objPrincipal, "9", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// 获取调查人
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetInvestigator(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Investigators come from the hjalriria's employee list, while m_lngGetHerbalist reads
            // a dictionary list instead.
            lngRes = dcl.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// 获取性别
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetSex(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
            // Same call shape as m_lngGetOccupation; only the dictionary id literal differs.
            lngRes = dcl.m_lngGetAID_DICTList(objPrincipal, "10", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// 获取医生列表
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetHerbalist(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
            // This id is a zero-padded literal, unlike the short ids above, and is passed to the
            // service exactly as written.
            lngRes = dcl.m_lngGetAID_DICTList(objPrincipal, "0000000082", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// 添加保存定期健康问卷记录
        /// </summary>
        /// <param name="p_objPeriodHealthQuestionArr"></param>
        /// <param name="p_intPeriodHealthQuestionInsertUpdate">1:添加 2：修改</param>
        /// <returns></returns>
        internal long m_lngAddPeriodHealthQuestion(ref jalmeDor.CommunitySystemVO.cls_CS_PeriodHealthQuestion_VO[] p_objPeriodHealthQuestionArr, int p_intPeriodHealthQuestionInsertUpdate)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
            // The array goes by ref, so after the call the caller's variable holds whatever array
            // the service put back, while the insert-or-update flag is passed straight through.
            lngRes = dcl.m_lngAddPeriodHealthQuestion(objPrincipal, ref p_objPeriodHealthQuestionArr, p_intPeriodHealthQuestionInsertUpdate);
            return lngRes;
        }

        /// <summary>
        /// 删除一条定期健康问卷记录
        /// </summary>
        /// <param name="p_objPeriodHealthQuestion"></param>
        /// <returns></returns>
        internal long m_lngDeletePeriodHealthQuestion(jalmeDor.CommunitySystemVO.cls_CS_PeriodHealthQuestion_VO p_objPeriodHealthQuestion)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
            // Deletes one record described by the VO; which row goes is decided by the service
            // from the VO's fields.
            lngRes = dcl.m_lngDeletePeriodHealthQuestion(objPrincipal, p_objPeriodHealthQuestion);
            return lngRes;
        }

        /// <summary>
        /// 查询定期健康问卷记录
        /// </summary>
        /// <param name="p_dtbPeriodHealthQuestion"></param>
        /// <param name="p_lngSeriesId"></param> 
        /// <returns></returns> 
        internal long m_lngSelectPeriodHealthQuestion(ref DataTable p_dtbPeriodHealthQuestion, long p_lngSeriesId)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
            // The table is passed by ref, so the caller's variable ends up holding the table the
            // service returned, and p_lngSeriesId is forwarded as the series id.
            lngRes = dcl.m_lngSelectPeriodHealthQuestion(objPrincipal, ref p_dtbPeriodHealthQuestion, p_lngSeriesId);
            return lngRes;
        }

        /// <summary>
        /// 删除全部定期健康问卷记录
        /// </summary>
        /// <param name="p_objPeriodHealthQuestion"></param>
        /// <returns></returns>
        internal long m_lngDeleteAllPeriodHealthQuestion(jalmeDor.CommunitySystemVO.cls_CS_PeriodHealthQuestion_VO p_objPeriodHealthQuestion)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
            // Takes a single VO even though it is the delete-all call, so the scope of "all" is
            // decided by the service from that VO.
            lngRes = dcl.m_lngDeleteAllPeriodHealthQuestion(objPrincipal, p_objPeriodHealthQuestion);
            return lngRes;
        }
    }
}
