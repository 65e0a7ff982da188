/*
 * Forwards the report card form's requests to three services. The common query service supplies
 * dictionaries and employees, the report card service saves and updates cards, and the infection
 * record service takes unreported cases. Data comes back through out parameters, and each
 * service's long result is returned unchanged for the controller to judge.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Ehr.ChronicDiseases.Gui;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.InfectionDiseases.Gui;

namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    /// <summary>
    /// Domain layer for the report card form. Each call creates a new service proxy and passes the
    /// login principal and the current hjalriria's ID.
    /// </summary>
    public class clsDcl_ChronicDieasesReport : clsDomainController_Base
    {
        //加载基本内容
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            // One call requests all seven dictionary categories named in the inline comments,
            // scoped to the current hjalriria.
            return clsServiceProxyFactory.Create<Inf_clsCommonQuery>().m_lngGetDictInfo(this.objPrincipal, new[] { 
                /*16性别*/16,/*17婚姻*/17,/*14国籍*/14,/*29文化*/29,/*105民族*/105,/*113职业*/113,/*12科室*/12}, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);
        }
        //保存慢病卡
        internal long m_lngSaveChronicDieases(clsChronicDiseasescard_VO p_objRecord, out long p_lngSeqid)
        {
            // The service reports the stored card's new seqid through p_lngSeqid.
            return clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>().m_lngSaveReport(this.objPrincipal,p_objRecord,
                             clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_lngSeqid);
        }
        //修改慢病信息
        internal long m_lngUpdateChronicDieases(clsChronicDiseasescard_VO p_objRecord)
        {
            return clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>().m_lngUpdateReport(this.objPrincipal, p_objRecord,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        //获取员工信息
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            return clsServiceProxyFactory.Create<Inf_clsCommonQuery>().m_lngGetAllEmp(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }
        //未预报病例报送
        internal long m_lngSaveUnReportChronic(clsNotInfection_VO p_objNotInfectionVO)
        {
            // Unreported chronic cases are saved as not-infection records through the infection
            // record service, not the report card service.
            return clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>().m_lngSaveNotInfectionRecord(this.objPrincipal, p_objNotInfectionVO,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
