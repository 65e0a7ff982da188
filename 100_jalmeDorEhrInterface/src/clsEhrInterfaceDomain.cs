/*
 * Forwards each request to a service interface obtained from clsServiceProxyFactory.Create on
 * every call; no proxy is cached between calls. Results travel back through out or ref parameters,
 * while the long result is passed straight through. A few methods reject empty input themselves
 * and return -1 without calling the service. clsEHRInterface is the shown caller of several of
 * these methods.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Ehr.InfectionDiseases.Gui;
using jalmeDor.Ehr.ChronicDiseases.Gui;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ehr.Interface
{
    /// <summary>
    /// Thin wrapper over the service proxies. Every call passes the current principal and the
    /// global hjalriria ID. Callers treat a return value of 0 or below as failure.
    /// </summary>
    internal class clsEhrInterfaceDomain : clsDomainController_Base
    {
        /// <summary>
        /// 获取指定的疾病类型
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strICDArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetDiseaseTypeAndICD(string p_strPatientId, string[] p_strICDArr, long[] m_lngSeqIdArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            // Assigned first because the parameter is passed on by ref, which requires a definite
            // value; this also leaves null with the caller when -1 is returned.
            p_objRecordArr = null;
            // A null or empty ICD array returns -1 without reaching the service; m_lngSeqIdArr is
            // not checked.
            if (p_strICDArr == null || p_strICDArr.Length == 0)
            {
                return -1;
            }
            // Uses the string-array overload of the service method, with the patient id, ICD codes
            // and sequence ids in that order.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetDiseaseTypeAndICD(this.objPrincipal, p_strPatientId, p_strICDArr, m_lngSeqIdArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objRecordArr);
        }

        /// <summary>
        /// 获取指定的疾病类型
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngTypeArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetDiseaseTypeAndICD(string p_strPatientId, long[] p_lngTypeArr, long[] p_lngSeqIdArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            // Same pre-assignment as the ICD overload, needed for the ref argument below.
            p_objRecordArr = null;
            // Only the type array is checked; a null or empty one returns -1.
            if (p_lngTypeArr == null || p_lngTypeArr.Length == 0)
            {
                return -1;
            }
            // Calls the long-array overload of the same service method.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetDiseaseTypeAndICD(this.objPrincipal, p_strPatientId, p_lngTypeArr, p_lngSeqIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objRecordArr);
        }

        /// <summary>
        /// 判断诊断是否传染病/慢病
        /// </summary>
        /// <param name="p_strTypeArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllDiseaseTypeAndICD(string[] p_strTypeArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            // Nulled before the guard so callers see null together with -1, and so it can be
            // passed by ref.
            p_objRecordArr = null;
            if (p_strTypeArr == null || p_strTypeArr.Length == 0)
            {
                return -1;
            }
            // This is the call behind m_intReportDisease's classification step; a null or empty id
            // array never reaches the service.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetAllDiseaseTypeAndICD(this.objPrincipal,p_strTypeArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objRecordArr);
        }

        /// <summary>
        /// 查询指定疾病指定病人是否已经上报过
        /// </summary>
        /// <param name="p_lngInfectionIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngQueryHasReportRecord(string p_strPatientId, long[] p_lngInfectionIdArr, out clsInfectionMin_VO[] p_objRecordArr)
        {
            // No local guard: the arguments go straight to the service, and the out parameter is
            // filled by it.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngQueryHasReportRecord(this.objPrincipal, p_strPatientId, p_lngInfectionIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
        }

        /// <summary>
        /// 查询指定病人是否有指定慢病类型的记录
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngChronicesIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngQueryHasReportChronices(string p_strPatientId, long[] p_lngChronicesIdArr, out clsChroniccardMin_VO[] p_objRecordArr)
        {
            // Uses the chronic card service rather than the infection manage service; its records
            // carry m_lngENTITY_INT for matching.
            return clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>().m_lngQueryHasReport(this.objPrincipal, p_strPatientId, p_lngChronicesIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
        }

        /// <summary>
        /// 获取疾病与别名,用于查询是否已经上报过
        /// </summary>
        /// <param name="p_lngInfectionArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetInfectionAlias(long [] p_lngInfectionArr, out clsInfectionAlias_VO[] p_objRecordArr)
        {
            // Alias lookup goes through the infection record service.
            return clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>().m_lngGetInfectionAlias(objPrincipal, p_lngInfectionArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
        }

        //获取病人信息
        internal long m_lngGetInfectionPatientInfo(string p_strPatientId, out clsInfectPatientInfo_VO p_objRecord)
        {
            // Nulled first so an empty patient id returns -1 with a null VO and the ref argument
            // below is definitely assigned.
            p_objRecord = null;
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return -1;
            }
            // clsEHRInterface treats a positive result with a null VO as failure too.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetInfectionPatientInfo(objPrincipal, p_strPatientId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objRecord);
        }


        #region 查询指定医生是否有未上报的记录
        /// <summary>
        /// m_lngNotSeqIDArr is forwarded unchanged, null included; only sequence ids are returned
        /// here, and the records are loaded by m_lngGetDoubtRecordByArr.
        /// </summary>
        internal long m_lngChearchDoubtRecord(string p_strDocId, long[] m_lngNotSeqIDArr, out long[] p_lngSeqIdArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngChearchDoubtRecord(objPrincipal, p_strDocId, m_lngNotSeqIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lngSeqIdArr);
        }

        internal long m_lngGetDoubtRecordByArr(long[] p_lngSeqIdArr, out clsInfectionRecord_VO[] p_objRecordArr)
        {
            // Loads full infection records for the sequence ids returned by
            // m_lngChearchDoubtRecord.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetDoubtRecordByArr(objPrincipal, p_lngSeqIdArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
        }
        #endregion 查询指定医生是否有未上报的记录

        /// <summary>
        /// 查询接种记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetImunityRecord(string p_strPatientId, out clsChildWithHISInfo_VO p_objRecord)
        {
            // Immunity lookup by patient id through the bacterin service.
            return clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>().m_lngGetImunityRecord(objPrincipal, p_strPatientId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecord);
        }

        /// <summary>
        /// 通过个人编码查询查询接种记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetImmunityRecirdByCode(string p_strInhabitantCode, out clsChildWithHISInfo_VO p_objRecord)
        {
            // Same lookup keyed by inhabitant code instead of patient id.
            return clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>().m_lngGetImmunityRecirdByCode(objPrincipal, p_strInhabitantCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecord);
        }

        /// <summary>
        /// 查询基本疫苗
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinBacterins(out DataTable p_dtResult)
        {
            // Returns the vaccine list as a DataTable, with only the hjalriria ID as a filter.
            return clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>().m_lngGetMinBacterins(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 查询医院信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetHjalririaInfo(out DataTable p_dtResult)
        {
            // Hjalriria details also come through the bacterin service interface.
            return clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>().m_lngGetHjalririaInfo(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
           
        }

        /// <summary>
        /// 根据医生ID查询疾病记录卡
        /// </summary>
        /// <returns></returns>
        public long m_lngGetInfectionRecordsByEmployeeId(string p_strEmployeeId, int p_intStatus, out DataTable p_dtbResult)
        {
            // p_intStatus is forwarded as given; clsEHRInterface passes 2.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetInfectionRecordsByEmployeeId(this.objPrincipal, p_strEmployeeId, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
        }

        /// <summary>
        /// 查询疑似记录卡
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionType"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        public long m_lngGetDoubtRecord(string p_strPatientId, long p_lngInfectionType, out clsInfectionRecord_VO p_objRecord)
        {
            // On success with a null record, clsEHRInterface opens a blank card instead of an
            // existing one.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetDoubtRecord(objPrincipal, p_strPatientId, p_lngInfectionType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecord);
        }

        /// <summary>
        /// 查询是否有未上报的记录
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intCountArr"></param>
        /// <returns></returns>
        internal long m_lngQueryHasUnReportRecord(string p_strEmpID, out int[] p_intCountArr)
        {
            // Fills a count array that clsEHRInterface reads at indexes 0 and 1.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngQueryHasUnReportRecord(objPrincipal, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intCountArr);
        }

        /// <summary>
        /// 获取已上报的传染病名称等信息
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionIdArr"></param>
        /// <param name="p_dtReportDateArr"></param>
        /// <param name="p_strReportDoctorArr"></param>
        /// <returns></returns>
        public long m_lngGetHadReportedInfection(string p_strPatientId, long[] p_lngInfectionIdArr, out DateTime[] p_dtReportDateArr, out string[] p_strReportDoctorArr)
        {
            // Two parallel output arrays, report dates and reporting doctors, come back from one
            // call.
            return clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>().m_lngGetHadReportedInfection(objPrincipal, p_strPatientId, p_lngInfectionIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtReportDateArr, out p_strReportDoctorArr);
           
        }
    }
}
