/*
 * Gives the inhabitant health record screens one place to reach the remote services. Each method
 * asks clsServiceProxyFactory for a new proxy of one service interface and forwards its arguments
 * to it, usually together with the objPrincipal inherited from clsDomainController_Base. Most
 * methods return the service's long status along with out parameters. Apart from the inherited
 * principal and the global hjalriria setting that a few methods read, no state is shared between
 * calls, so the methods can run in any order. The two member-info methods chain about a dozen
 * reads and stop at the first status of zero or below; the first of them also merges histories
 * looked up by patient id into the arrays it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZedGraph;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunityModule_CheckSchemeServer;
using CommunitySystem_ServIWcf;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Domain controller in which every method follows one pattern: create a proxy, pass
    /// objPrincipal where the service takes one, and return what the service returns. The
    /// member-info methods treat a status of zero or below as failure, so callers of this class
    /// read positive values as success. No proxy is cached in a field; each call builds its own, so
    /// a failed call leaves nothing behind for the next one.
    /// </summary>
    internal class clsDcl_InhabitantHealthRecord : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Fills p_dtbSource from the public record service, and the status from m_lngGetAllEmp
        /// comes back unchanged; lngRes only carries it through.
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Employees are listed for the hjalriria held in the global clsGlobalValueTool setting,
            // not for one chosen by the caller.
            lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// Reads two tables for one resident from the inhabitant record service in a single call.
        /// The service decides what separates p_dtZK1 from p_dtZK2, and its status is passed
        /// straight through.
        /// </summary>
        internal long m_lngGetZKHistory(string strinhabitantid,  out DataTable p_dtZK1, out DataTable p_dtZK2)
        {
            long lngRes = 0;
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            lngRes = objService.m_lngGetZKHistory(objPrincipal, strinhabitantid, out p_dtZK1, out p_dtZK2);
            return lngRes;
        }

        /// <summary>
        /// Reads the role names of one employee into a string array. Unlike most methods here, it
        /// passes null where the others pass objPrincipal.
        /// </summary>
        internal long m_lngGetEmploeeRoles(string p_strEmpID,out string[] p_strRolesArr)
        {
            long lngRes = 0;
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            lngRes = objService.m_lngGetEmploeeRoles(null, p_strEmpID, out p_strRolesArr);
            return lngRes;
        }

        /// <summary>
        /// 判断用户权限
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strRoleName"></param>
        internal bool m_blnGetEmploeeRoles(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, string p_strRoleName, string p_strrHjalririaId)
        {
             // The service's answer comes back directly as a bool, so this method has no long
             // status the way the others do.
             Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
             return objService.m_blnGetEmploeeRoles(objPrincipal, p_strEmpID, p_strRoleName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获得当前管理的社区的名字和级别
        /// </summary>
        /// <param name="p_intLevel">当前社区的级别</param>
        /// <returns></returns>
        internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
        {
            // One service call fills all three outputs: the community level, the current community
            // code and a detail table. What they hold on a failure status depends on the family
            // record service.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetCurrentCummunity(objPrincipal, out  p_intLevel,out p_strCurrentCSCode,out  p_dtResult);    
        }

        /// <summary>
        /// 获得当前社区的系统设置
        /// </summary>
        /// <param name="p_intKindArr">要查询的</param>
        /// <returns></returns>
        internal long m_lngGetCSDictSet(int[] p_intKindArr,out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The dictionary kinds are read for the hjalriria in the global setting. The result
            // covers every kind in p_intKindArr in one table.
            return objService.m_lngGetDictInfo(objPrincipal,p_intKindArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Returns the create-unit list as a table from the public record service, with the
        /// principal attached.
        /// </summary>
        internal long m_lngGetCreateUnitList(out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objService.m_lngGetCreateUnitList(objPrincipal, out p_dtResult);
        }

        /// <summary>
        /// 得到成员档案中的基础信息
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        internal long m_lngGetMemberBseInfo(string p_strInhabitantId,bool p_blnNeedInhabitantRecord, 
                                            out clsInhabitantRecord_VO p_objInhabitantRecord,
                                            out clsHabitRecord_VO[] p_habitRecordArr, 
                                            out clsAllergicRecord_VO[] p_AllergicRecordArr, 
                                            out clsMemberMedical_VO[] p_objDeseaseHistoryArr,
                                            out clsOperationHistory_VO[] p_objOperationHistory,
                                            out clsWoundHistory_VO[] p_objWoundHistoryArr,
                                            out clsBloodHistory_VO[] p_objBloodHistory, 
                                            out clsFamilyMedical_VO[] p_objFamilyHistory,
                                            out clsHealthEducation_VO[] p_objHealthEducationArr, 
                                            out DataTable p_dtCheckSchemeHistory,
                                            out DataTable p_dtCheckResult
                                            )
        {
            // C# requires every out parameter to be assigned before any return, and this method
            // can return early after many of its steps, so all eleven outputs start as null. On a
            // failure status, the caller finds the outputs of the steps that already ran filled in
            // and the rest still null.
            p_objInhabitantRecord = null;
            p_habitRecordArr = null;
            p_AllergicRecordArr = null;
            p_objDeseaseHistoryArr = null;
            p_objOperationHistory = null;
            p_objWoundHistoryArr = null;
            p_objBloodHistory = null;
            p_objFamilyHistory = null;
            p_objHealthEducationArr = null;
            p_dtCheckSchemeHistory = null;
            p_dtCheckResult = null;


            // Starts at 1 so that, when p_blnNeedInhabitantRecord is false and the record read is
            // skipped, the check below passes and the habit read still runs.
            long lngRes = 1;

            // One proxy serves all the per-resident reads below. The health education and check
            // scheme reads go through this class's own methods, and each of those creates its own
            // proxy.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();

            // When the record is not requested, p_objInhabitantRecord stays null. That null later
            // skips the father-disease, family-disease and combined operation-or-blood reads, all
            // of which are gated on the record being loaded.
            if (p_blnNeedInhabitantRecord)
            {
                lngRes = objService.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantId, out p_objInhabitantRecord);
            }
            // Each read is checked right after it runs. The first status of zero or below ends the
            // method and is returned as it is, so none of the later reads run.
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetMenHabit(objPrincipal, p_strInhabitantId, out p_habitRecordArr);
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetAllergic(objPrincipal, p_strInhabitantId, out p_AllergicRecordArr);
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetMemberDisease(objPrincipal, p_strInhabitantId, out p_objDeseaseHistoryArr);
            if (lngRes <= 0)
                return lngRes;

            // Operation history goes into a local array, not into the out parameter, because it is
            // joined further down with a second operation list read by patient id.
            clsOperationHistory_VO[] p_objOperationHistory1 = null;
            lngRes = objService.m_lngGetOperationHistory(objPrincipal, p_strInhabitantId, out p_objOperationHistory1);
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetWoundHistory(objPrincipal, p_strInhabitantId, out p_objWoundHistoryArr);
            if (lngRes <= 0)
                return lngRes;

            // Blood history is also kept local until it is joined with the blood list read by
            // patient id.
            clsBloodHistory_VO[] p_objBloodHistory1 = null;
            lngRes = objService.m_lngGetBloodHistory(objPrincipal, p_strInhabitantId, out p_objBloodHistory1);
            if (lngRes <= 0)
                return lngRes;

            // The father disease is looked up by the record's m_strPATIENTID_CHR, not by the
            // resident id. It stays an empty string when no record was loaded.
            string p_strFatherDisease = string.Empty;
            if (p_objInhabitantRecord != null)
                lngRes = objService.m_lngGetFamilyHistory(objPrincipal, p_objInhabitantRecord.m_strPATIENTID_CHR, out p_strFatherDisease);
            // If the record is null, the call is skipped and lngRes still holds the positive
            // blood-history status, so this check passes.
            if (lngRes <= 0)
                return lngRes;

            clsFamilyMedical_VO[] p_objFamilyHistory1 = null;
            // Family diseases are read by resident id, but only when the inhabitant record was
            // loaded.
            if (p_objInhabitantRecord != null)
                lngRes = objService.m_lngGetFamilyDiseases(objPrincipal, p_strInhabitantId, out p_objFamilyHistory1);
            if (lngRes <= 0)
                return lngRes;

            clsOperationHistory_VO[] p_objOperationHistory_1 = null;
            clsBloodHistory_VO[] p_objBloodHistory_1 = null;
            // Takes the patient id and no principal, and returns an operation list and a blood
            // list at once. Both are appended after the resident-id lists in the merges below.
            if (p_objInhabitantRecord != null)
                lngRes = objService.m_lngGetOperationOrBloodHistory(p_objInhabitantRecord.m_strPATIENTID_CHR,  out p_objOperationHistory_1, out p_objBloodHistory_1);
            if (lngRes <= 0)
                return lngRes;

            // Goes through m_lngGetHealthEducationRecord, which uses the health education service
            // instead of objService.
            lngRes = m_lngGetHealthEducationRecord(p_strInhabitantId, out p_objHealthEducationArr);
            if (lngRes <= 0)
                return lngRes;

            // This status is not tested. The merges below run whatever it is, and it is the value
            // the method returns.
            lngRes = m_lngGetCheckSchemeListByInhabitantCode(p_strInhabitantId, out p_dtCheckSchemeHistory,out p_dtCheckResult);



            // Total length of both operation lists, with a null list counted as zero. Example: 2
            // records read by resident id and 3 by patient id give 5.
            int p_intOperationArrLength = 0;
            if (p_objOperationHistory1 != null)
                p_intOperationArrLength += p_objOperationHistory1.Length;
            if (p_objOperationHistory_1 != null)
                p_intOperationArrLength += p_objOperationHistory_1.Length;

            // When both lists are null or empty, the out parameter stays null instead of becoming
            // an empty array, so callers must handle null.
            if (p_intOperationArrLength > 0)
            {
                // Resident-id records fill the front of the array and patient-id records follow,
                // each in its original order. p_intCount always points at the next free slot, so
                // with 2 and 3 records it ends at 5, exactly the array length.
                p_objOperationHistory = new clsOperationHistory_VO[p_intOperationArrLength];
                int p_intCount = 0;
                if (p_objOperationHistory1 != null)
                {
                    for (int i = 0; i < p_objOperationHistory1.Length; i++)
                    {
                        p_objOperationHistory[p_intCount++] = p_objOperationHistory1[i];
                    }
                }
                if (p_objOperationHistory_1 != null)
                {
                    for (int i = 0; i < p_objOperationHistory_1.Length; i++)
                    {
                        p_objOperationHistory[p_intCount++] = p_objOperationHistory_1[i];
                    }
                }
            }

            // Blood lists are joined the same way as the operation lists: their lengths are summed
            // with nulls counted as zero, and the output stays null when the total is 0.
            int p_intBloodArrLength = 0;
            if (p_objBloodHistory1 != null)
                p_intBloodArrLength += p_objBloodHistory1.Length;
            if (p_objBloodHistory_1 != null)
                p_intBloodArrLength += p_objBloodHistory_1.Length;

            if (p_intBloodArrLength > 0)
            {
                // Example: 1 resident-id record and 2 patient-id records give an array of 3, with
                // the resident-id record at index 0 and the others at 1 and 2.
                p_objBloodHistory = new clsBloodHistory_VO[p_intBloodArrLength];
                int p_intCount = 0;
                if (p_objBloodHistory1 != null)
                {
                    for (int i = 0; i < p_objBloodHistory1.Length; i++)
                    {
                        p_objBloodHistory[p_intCount++] = p_objBloodHistory1[i];
                    }
                }
                if (p_objBloodHistory_1 != null)
                {
                    for (int i = 0; i < p_objBloodHistory_1.Length; i++)
                    {
                        p_objBloodHistory[p_intCount++] = p_objBloodHistory_1[i];
                    }
                }
            }


            // A non-empty father-disease string becomes a family-history entry of its own. It
            // always goes at index 0, with the disease name set and the relation set to an empty
            // string.
            if (!string.IsNullOrEmpty(p_strFatherDisease))
            {
                if (p_objFamilyHistory1 != null && p_objFamilyHistory1.Length != 0)
                {
                    int p_intFamilyLength = p_objFamilyHistory1.Length;
                    // Sized one larger than the family list so the father-disease entry fits in
                    // front. Example: 2 family records give an array of 3, with the read records
                    // at indexes 1 and 2.
                    p_objFamilyHistory = new clsFamilyMedical_VO[p_intFamilyLength + 1];
                    p_objFamilyHistory[0] = new clsFamilyMedical_VO();
                    p_objFamilyHistory[0].m_strDISEASENAME_VCHR = p_strFatherDisease;
                    p_objFamilyHistory[0].m_strRELATION_VCHR = "";
                    // i runs from 1 to the family length and copies read record i-1 into slot i.
                    // The slots end up holding the objects that were read, not copies of them.
                    for (int i = 1; i < p_intFamilyLength + 1; i++)
                    {
                        p_objFamilyHistory[i] = new clsFamilyMedical_VO();
                        p_objFamilyHistory[i] = p_objFamilyHistory1[i - 1];
                    }
                }
                else
                {
                    // With no family records read, the output holds only the father-disease entry.
                    p_objFamilyHistory = new clsFamilyMedical_VO[1];
                    p_objFamilyHistory[0] = new clsFamilyMedical_VO();
                    p_objFamilyHistory[0].m_strDISEASENAME_VCHR = p_strFatherDisease;
                    p_objFamilyHistory[0].m_strRELATION_VCHR = "";
                }
            }
            else
            {
                // Without a father disease, a non-empty family list is passed through as the same
                // array. A null or empty list leaves the output null.
                if (p_objFamilyHistory1 != null && p_objFamilyHistory1.Length != 0)
                {
                    p_objFamilyHistory = p_objFamilyHistory1;
                }
            }

            // Returns the check scheme status, because every earlier status was already known to
            // be positive by the time execution gets here.
            return lngRes;
        }

        /// <summary>
        /// 得到成员档案中的基础信息
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        internal long m_lngGetMemberBseInfo2(string p_strInhabitantId, bool p_blnNeedInhabitantRecord,
                                            out clsInhabitantRecord_VO p_objInhabitantRecord,
                                            out clsHabitRecord_VO[] p_habitRecordArr,
                                            out clsAllergicRecord_VO[] p_AllergicRecordArr,
                                            out clsMemberMedical_VO[] p_objDeseaseHistoryArr, 
                                            out clsOperationHistory_VO[] p_objOperationHistoryArr,
                                            out clsWoundHistory_VO[] p_objWoundHistoryArr, 
                                            out clsBloodHistory_VO[] p_objBloodHistoryArr, 
                                            out clsFamilyMedical_VO[] p_objFamilyHistoryArr, 
                                            out clsHealthEducation_VO[] p_objHealthEducationArr,
                                            out DataTable p_dtCheckSchemeHistory, 
                                            out DataTable p_dtCheckResult)
        {
            // Same outputs and same early-return order as m_lngGetMemberBseInfo, but each history
            // goes straight into its out parameter. There is no father-disease read, no patient-id
            // operation or blood list and no merging, so all eleven outputs start as null for the
            // same definite-assignment reason.
            p_objInhabitantRecord = null;
            p_habitRecordArr = null;
            p_AllergicRecordArr = null;
            p_objDeseaseHistoryArr = null;
            p_objOperationHistoryArr = null;
            p_objWoundHistoryArr = null;
            p_objBloodHistoryArr = null;
            p_objFamilyHistoryArr = null;
            p_objHealthEducationArr = null;
            p_dtCheckSchemeHistory = null;
            p_dtCheckResult = null;


            // Starts at 1 so that a skipped record read counts as success and the habit read goes
            // ahead.
            long lngRes = 1;

            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();

            if (p_blnNeedInhabitantRecord)
            {
                lngRes = objService.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantId, out p_objInhabitantRecord);
            }
            // The first status of zero or below is returned at once, and the outputs of the later
            // steps stay null.
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetMenHabit(objPrincipal, p_strInhabitantId, out p_habitRecordArr);
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetAllergic(objPrincipal, p_strInhabitantId, out p_AllergicRecordArr);
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetMemberDisease(objPrincipal, p_strInhabitantId, out p_objDeseaseHistoryArr);
            if (lngRes <= 0)
                return lngRes;

            // Operation and blood histories here come only from the resident-id reads, so a
            // resident's records keyed by patient id are not included.
            lngRes = objService.m_lngGetOperationHistory(objPrincipal, p_strInhabitantId, out p_objOperationHistoryArr);
            if (lngRes <= 0)
                return lngRes;

            lngRes = objService.m_lngGetWoundHistory(objPrincipal, p_strInhabitantId, out p_objWoundHistoryArr);
            if (lngRes <= 0)
                return lngRes;


            lngRes = objService.m_lngGetBloodHistory(objPrincipal, p_strInhabitantId, out p_objBloodHistoryArr);
            if (lngRes <= 0)
                return lngRes;


            // Unlike the first variant, family diseases are read whether or not the inhabitant
            // record was loaded. The array is returned as the service gave it, without a
            // father-disease entry.
            lngRes = objService.m_lngGetFamilyDiseases(objPrincipal, p_strInhabitantId, out p_objFamilyHistoryArr);
            if (lngRes <= 0)
                return lngRes;

            lngRes = m_lngGetHealthEducationRecord(p_strInhabitantId, out p_objHealthEducationArr);
            if (lngRes <= 0)
                return lngRes;

            // As in the first variant, this last status is returned without being checked.
            lngRes = m_lngGetCheckSchemeListByInhabitantCode(p_strInhabitantId, out p_dtCheckSchemeHistory, out p_dtCheckResult);

            return lngRes;
        }

        /// <summary>
        /// 添加成员信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_intSeqId"></param>
        /// <returns></returns>
        internal long m_lngInsertInhabitantRecord(clsInhabitantRecord_VO p_objRecord,out string p_strInhabitantId,out int p_intSeqId,out string p_strPatientId)
        {
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Unlike m_lngAddInhabitantRecord, this insert also sends the global hjalriria id, and
            // it returns the patient id alongside the resident id and sequence id.
            return objService.m_lngInsertInhabitantRecord(objPrincipal, p_objRecord,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_strInhabitantId, out  p_intSeqId,out p_strPatientId);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_intSeqId"></param>
        /// <returns></returns>
        internal long m_lngAddInhabitantRecord(clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantId, out int p_intSeqId)
        {
            // Sends the record to m_lngAddInhabitantRecord, and the service fills in the new
            // resident id and sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngAddInhabitantRecord(objPrincipal, p_objRecord, out  p_strInhabitantId, out  p_intSeqId);
        }

        internal long m_lngUpdateInhatitantCode(clsInhabitantRecord_VO p_objRecord)
        {
            // Sends the whole record to the service's m_lngUpdateInhatitantCode; only the status
            // comes back.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngUpdateInhatitantCode(objPrincipal, p_objRecord);
        }

         internal long m_lngDelInhabitantRecord(clsInhabitantRecord_VO p_objVO,string p_strDelUserId)
         {
             // Passes the record together with p_strDelUserId to the service's delete, under the
             // current principal.
             Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
             return objService.m_lngDelInhabitantRecord(objPrincipal, p_objVO,p_strDelUserId);
         }

        /// <summary>
        /// 获取家庭档案信息
        /// </summary>
        /// <param name="p_strCSCode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinFamilyInfo(string p_strCSCode, out DataTable p_dtResult)
        {
            // Reads the family summary table for one community code from the family record
            // service.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetMinFamilyInfo(objPrincipal, p_strCSCode, out p_dtResult);
        }

        /// <summary>
        /// 获取成员信息
        /// </summary>
        /// <param name="p_strCSCode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinInhabitantInfo(string p_strCSCode, out DataTable p_dtResult)
        {
            // Reads the resident summary table for one community code, also from the family record
            // service.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetMinInhabitantInfo(objPrincipal, p_strCSCode, out p_dtResult);
        }

        /// <summary>
        /// 根据名字查询成员信息
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetInhabitantByNameExpectDeath(string p_strName,string p_strSex, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // Delegates to the service's m_lngGetInhabitantByName overload that takes name and sex
            // and returns VO records instead of a table.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantByName(objPrincipal, p_strName,p_strSex, out p_objRecordArr);
        }

        internal long m_lngGetInhabitantByName(string p_strName,out DataTable p_dtResult)
        {
            // Same service method name, called with only a name, and the result is a table instead
            // of VO records.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantByName(objPrincipal, p_strName, out p_dtResult);
        }
        internal long m_lngGetInhabitantByNameAndSex(string p_strName,string p_strSex,out DataTable p_dtResult)
        {
            // Name-and-sex search that returns a table, through the service's
            // m_lngGetInhabitantByNameAndSex.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantByNameAndSex(objPrincipal,p_strName,p_strSex,out p_dtResult);
        }

        internal long m_lngGetInhabitantRecordArr(string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // Passes p_strCondition and p_strValue to the service unchanged. How the condition
            // picks a field is up to the service.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantRecordArr(objPrincipal, p_strCondition, p_strValue, out p_objRecordArr);
        }

        internal long m_lngGetInhabitantHistoryRecordArr(string p_strIDCARD,out clsInhabitantHistoryRecord_VO[] p_objRecordHistoryArr)
        {
            // History records are looked up by the ID card string passed in.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantHistoryRecordArr(objPrincipal, p_strIDCARD, out p_objRecordHistoryArr);
        }

        internal long m_lngGetInhabitantDeathRecordArr(string p_strCondition, string p_strValue, out clsInhabitantDeathRecord_VO[] p_objRecordArr)
        {
            // Death records come from a different interface, Inf_clsInhabitantRecordsListServ, but
            // use the same condition-and-value pair as m_lngGetInhabitantRecordArr.
            Inf_clsInhabitantRecordsListServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objService.m_lngGetInhabitantDeathRecordArr(objPrincipal, p_strCondition, p_strValue, out p_objRecordArr);
        }

        /// <summary>
        /// 获取户籍信息详细资料
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetFamily(string p_strFamilyCode,out clsFamilyRecord_VO p_objRecord)
        {
            // Calls the service's m_lngGetFamilyRecordByCode with the family code and returns one
            // clsFamilyRecord_VO.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyRecordByCode(objPrincipal,p_strFamilyCode,out p_objRecord);
        }

        /// <summary>
        /// 根据户籍编号获取类别
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_lngCensusType"></param>
        /// <returns></returns>
        public long m_lngGetCensusTypeByFamilyCode(string p_strFamilyCode,out long p_lngCensusType)
        {
            // The census type comes back from the inhabitant record service as a long in the out
            // parameter.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetCensusTypeByFamilyCode(objPrincipal, p_strFamilyCode, out p_lngCensusType);
        }

        internal long m_lngGetDialyHabit(string p_strInhabitantCode, out clsDialyHabit p_objVO)
        {
            // Returns one clsDialyHabit object for a resident code.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetDialyHabit(objPrincipal, p_strInhabitantCode, out p_objVO);
        }

        internal long m_lngGetHabits(string p_strInhabitantId, out clsHabitRecord_VO[] p_objRecordArr)
        {
            // Makes the same m_lngGetMenHabit call that both member-info methods make, so habits
            // can be reloaded on their own.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetMenHabit(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }

        /// <summary>
        /// 刪除不良习惯
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelHabit(long p_lngSeqId)
        {
            // Deletes one habit row, identified by its sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelHabit(objPrincipal, p_lngSeqId);
        }

        internal long m_lngGetAllergics(string p_strInhabitantId, out clsAllergicRecord_VO[] p_objRecordArr)
        {
            // Makes the same m_lngGetAllergic call as the member-info methods.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetAllergic(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }

        /// <summary>
        /// 刪除过敏史
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelAllergic(long p_lngSeqId)
        {
            // Deletes one allergy row, identified by its sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelAllergic(objPrincipal, p_lngSeqId);
        }
        internal long m_lngDelDiseaseHistory(long p_lngSeqId)
        {
            // Disease-history deletion goes to the service's m_lngDelMemberDisease.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelMemberDisease(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelOperationHistory(long p_lngSeqId)
        {
            // Deletes one operation-history row by sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelOperationHistory(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelWoundHistory(long p_lngSeqId)
        {
            // Deletes one wound-history row by sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelWoundHistory(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelBloodHistory(long p_lngSeqId)
        {
            // Deletes one blood-history row by sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelBloodHistory(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelFamilyHistory(long p_lngSeqId)
        {
            // Family-history deletion goes to the service's m_lngDelFamilyDisease.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngDelFamilyDisease(objPrincipal, p_lngSeqId);
        }


        internal long m_lngGetMemberCheckResult(string p_strInhabitantId, out clsCheckInhabitant_VO[] p_objRecordArr)
        {
            // Check results come from the check scheme main service as clsCheckInhabitant_VO
            // records.
            Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return objService.m_lngGetMemberCheckResult(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }


        internal long m_lngGetInMainHealthRecord(string p_strInhabitantId, out clsInMainHealthRecord_VO[] p_objRecordArr)
        {
            // Reads clsInMainHealthRecord_VO records for one resident from the inhabitant record
            // service.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInMainHealthRecord(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }

        /// <summary>
        /// 刷新户籍总数
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_intMemberCount"></param>
        /// <returns></returns>
        internal long m_lngCalculateMemberCount(string p_strFamilyCode,out int p_intMemberCount)
        {
            // The service works out the member count for the family code and hands it back in
            // p_intMemberCount.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngCalculateMemberCount(objPrincipal, p_strFamilyCode, out p_intMemberCount);
        }

        /// <summary>
        /// 户籍删除
        /// </summary>
        /// <param name="p_strFamilyCode">家庭户编号</param>
        /// <returns></returns>
        internal long m_lngDeleteFamily(string p_strFamilyCode)
        {
            // Deletes by family code. The overload below deletes by sequence id through a service
            // method with the same name.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDeleteFamilyRecords(objPrincipal, p_strFamilyCode);
        }

        internal long m_lngDeleteFamily(long p_lngSeqId)
        {
            // Sequence-id overload of the family delete.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDeleteFamilyRecords(objPrincipal,p_lngSeqId);
        }

        /// <summary>
        /// 获取家庭类型
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <returns></returns>
        internal long m_lngGetFamilyType(string p_strFamilyCode, out DataTable p_dtResult)
        {
            // Family type rows come from the service's m_lngGetFamilysType.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilysType(objPrincipal, p_strFamilyCode, out  p_dtResult);
        }

        internal long m_lngGetFamilyLiving(string p_strFamilyCode, out DataTable p_dtResult)
        { 
            // Reads family living rows for one family code.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyLiving(objPrincipal, p_strFamilyCode, out p_dtResult);        
        }

        internal long m_lngGetFamilyFunction(string p_strFamilyCode, out DataTable p_dtResult)
        {
            // Reads family function rows through the service's m_lngGetFamilyFuction.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyFuction(objPrincipal, p_strFamilyCode, out p_dtResult);        
        }

        internal long m_lngGetFamilyVisitRecord(string p_strFamilyCode, out DataTable p_dtResult)
        {
            // Reads family visit rows for one family code as a table.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyVisitRecord(objPrincipal, p_strFamilyCode, out  p_dtResult);
        }

        internal long m_lngDelFamilyVisit(long[] p_lngSeqIdArr)
        {
            // Passes the whole array of sequence ids to the service in one call.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyVisit(objPrincipal, p_lngSeqIdArr);
        }

        internal long m_lngDelFamilyType(long[] p_lngSeqIdArr)
        {
            // Same array form, for family type rows.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyType(objPrincipal, p_lngSeqIdArr);
        }

        internal long m_lngDelFamilyFunction(long[] p_lngSeqIdArr)
        {
            // Same array form, through the service's m_lngDelFamilyFuction.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyFuction(objPrincipal, p_lngSeqIdArr);
        }

        internal long m_lngDelFamilyLiving(long[] p_lngSeqIdArr)
        {
            // Same array form, for family living rows.
            Inf_clsFamilyRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyLiving(objPrincipal, p_lngSeqIdArr);
        }

        /// <summary>
        /// 获取家庭成员
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_objInhabitantVO"></param>
        /// <returns></returns>
        internal long m_lngGetFamilyMember(string p_strFamilyCode, out clsInhabitantRecord_VO[] p_objInhabitantVO)
        {
            // The members of one family are read with the service's m_lngGetInhabitantRecords,
            // keyed by family code.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantRecords(objPrincipal, p_strFamilyCode, out p_objInhabitantVO);
        }

        internal long m_lngUpdateCommunityRecord(clsCommunityBaseInfo_VO p_objVO)
        {
            // Writes the community record to the community record service.
            Inf_clsCommunityRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            return objService.m_lngUpdateCommunityRecord(objPrincipal, p_objVO);
        }

        internal long m_lngGetCommunityRecordByCode(string p_strCode, out clsCommunityBaseInfo_VO p_objVO)
        {
            // Reads one community record by its code.
            Inf_clsCommunityRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            return objService.m_lngGetCommunityRecordByCode(objPrincipal, p_strCode, out p_objVO);
        }

        /// <summary>
        /// 根据字典种类和名称获取ID
        /// </summary>
        /// <param name="p_lngDictKind">种类</param>
        /// <param name="p_strDictName">名称</param>
        /// <param name="p_lngDictID">ID</param>
        public long m_lngGetDictIDByKindAndName(long p_lngDictKind, string p_strDictName, out long p_lngDictID)
        {
            // The dictionary service returns the id that matches both the kind and the name.
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
            return objService.m_lngGetDictIDByKindAndName(objPrincipal, p_lngDictKind, p_strDictName, out p_lngDictID);
        }

        /// <summary>
        /// 根据父节点的ID、种类，获取字典子节点名称，ID集合
        /// </summary>
        /// <param name="p_intDictKind">字典种类（1：居委会等 2：卫生站 3：卫生中心）</param>
        /// <param name="p_dtbResult">结果集：包含编码，名称</param>
        public long m_lngGetDictSubNode(int p_intDictKind, out DataTable p_dtbResult)
        {
            // Returns the code and name table for one dictionary kind from the dictionary service.
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
            return objService.m_lngGetDictSubNode(objPrincipal, p_intDictKind, out p_dtbResult);
        }

        public long m_lngGetHealthEducationRecord(string p_strInhabitantCode, out clsHealthEducation_VO[] p_objHealthEducationVOArr)
        {
            // Health education records come from their own service. Both member-info methods call
            // this method, so a change here affects what they return.
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ Inf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            return Inf.m_lngGetHealthEdcationRecords(objPrincipal, p_strInhabitantCode, out p_objHealthEducationVOArr);
        }

        internal long m_lngGetCheckSchemeListByInhabitantCode(string p_strInhabitantCode, out DataTable p_dtCheckScheme, out DataTable p_dtCheckResult)
        {
            // Returns two tables in one call. Both member-info methods use this as their last step
            // and return its status.
            Inf_clsCheckSchemeServ Inf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return Inf.m_lngGetCheckSchemeListByInhabitantCode(objPrincipal, p_strInhabitantCode, out p_dtCheckScheme, out p_dtCheckResult);
        }

        public long m_lngGetInhabitantTransferInfo(string p_strInhabitantCode, out clsFamilyChange_VO[] p_objTransferInfoVOArr)
        {
            // This service call takes no principal.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantTransferInfo(p_strInhabitantCode, out p_objTransferInfoVOArr);
        }

        internal long m_lngGetCSFullNameByCSCode(string p_strCSCode, out string p_strCSFullName)
        {
            // Also called without a principal, and returns the full name for the community code.
            Inf_clsCommunityRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            return objService.m_lngGetCSFullNameByCSCode(p_strCSCode, out p_strCSFullName);
        }

        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            // Single-value overload. The service takes the out value before the two ids, the
            // reverse of this method's order.
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objService.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out  p_lngValue, p_strID1, p_strID2);
        }

        internal long m_lngGetSystemFunctionSettingOutStatus(string[] p_strSetIDArr, out System.Data.DataTable p_objResult)
        {
            // Array overload that returns one table covering all the requested setting ids.
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objService.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, p_strSetIDArr, out p_objResult);
        }

        internal long m_lngGetSysparmValue(string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Reads one parameter value as a string, keyed by system code and parameter code.
            return objService.m_lngGetSysparmValue(objPrincipal, p_strSyscode_chr, p_strParmcode_chr, out p_strParmvalue_vchr);
        }

        internal long m_lngGetCheckSchemeItem(string p_strCheckSchemeId, out clsCheckDetialResult_VO[] p_objRecordArr)
        {
            Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            // Returns the item results for one check scheme id as clsCheckDetialResult_VO records.
            return objService.m_lngGetCheckSchemeItem(objPrincipal, p_strCheckSchemeId, out p_objRecordArr);
        }

        internal long m_lngGetCurrentCSCode(out string p_strCurrentCSCode)
        {
            // The current community code is whatever string the service's m_lngGetNoResidents puts
            // out.
            Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objService.m_lngGetNoResidents(objPrincipal, out p_strCurrentCSCode);
        }

        internal long m_lngGetIdCard(string p_strIdCard, ref DataTable dtbIsExist)
        {
            // res starts at 0 and is replaced by the service status.
            long res = 0;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // dtbIsExist is handed to the service by ref. Any table the caller passes
            // in is replaced by the service's result.
            res = objService.m_lngGetIdCard(objPrincipal, p_strIdCard, ref dtbIsExist);
            return res;
        }

        internal long m_lngSaveMemberDisease(clsMemberMedical_VO p_objRecord, out long p_lngSeqId)
        {
            // Inserts a disease-history row through m_lngInsertMemberDisease and returns its new
            // sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngInsertMemberDisease(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateMemberDisease(clsMemberMedical_VO p_objRecord)
        {
            // Updates a disease-history row in place; only the status comes back.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngUpdateMemberDisease(objPrincipal, p_objRecord);
        }

        internal long m_lngAddAllergic(clsAllergicRecord_VO p_objRecord, out int p_intSeqId)
        {
            // The single-record overload returns the new sequence id as an int.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngAddAllergic(objPrincipal, p_objRecord, out p_intSeqId);
        }

        internal long m_lngAddAllergic(List<clsAllergicRecord_VO> p_objRecord, string m_strHabitantCode)
        {
            // List overload: the resident code and the whole list go out in one call, with the
            // code placed before the list in the service's argument order.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngAddAllergic(objPrincipal, m_strHabitantCode, p_objRecord);
        }

        internal long m_lngModifyAllergic(clsAllergicRecord_VO p_objRecord)
        {
            // Updates one allergy record through the service's m_lngModifyAllergic.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngModifyAllergic(objPrincipal, p_objRecord);
        }

        internal long m_lngSaveFamilyDisease(clsFamilyMedical_VO p_objRecord, out long p_lngSeqId)
        {
            // Goes to the service method spelled m_lngInsertFamilyDisese and returns the new
            // sequence id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngInsertFamilyDisese(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateFamilyDisease(clsFamilyMedical_VO p_objRecord)
        {
            // Updates one family-disease row in place.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngUpdateFamilyDisease(objPrincipal, p_objRecord);
        }

        internal long m_lngGetCardTypeByID(string p_strCardNO, out string p_strCardType)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Returns the card type for a card number as a string.
            return objService.m_lngGetCardTypeByID(objPrincipal, p_strCardNO, out p_strCardType);
        }

        internal long m_lngGetDeptCodeByID(string p_strDeptId, out string p_strDeptCode)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Returns the department code for a department id as a string.
            return objService.m_lngGetDeptCodeByID(objPrincipal, p_strDeptId, out p_strDeptCode);
        }


        /// <summary>
        /// 更新lbl_Inhabitant
        /// </summary>
        /// <param name="p_clsInhabitantRecord_VO"></param>
        /// <param name="p_strInhabitant"></param>
        /// <returns></returns>
        internal long m_lngUpdateInhabtantCode(clsInhabitantRecord_VO p_clsInhabitantRecord_VO, out string p_strInhabitant)
        {
            // Sends the record to m_lngUpdateInhabitantCode and returns the resulting code in
            // p_strInhabitant.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngUpdateInhabitantCode(objPrincipal, p_clsInhabitantRecord_VO, out p_strInhabitant);
        }


        internal void m_lngGetRecodeCntInfo(DateTime dtStartDate, DateTime dtEndDate,ref int m_intRecordTotal,ref int m_intYJZKRecord,ref int m_intEJZKRecord,ref decimal m_decimalLYL,ref int m_intGXYRecord,ref int m_intGXYVisitCnt,ref int m_intGXYTJCnt,ref int m_intTNBRecord,ref int m_intTNBVisitCnt,ref int m_intTNBTJCnt,ref int m_intLRRecord,ref int m_intLRTJCnt)
        {
            // Every counter is passed by ref, so the service writes its figures into the caller's
            // variables. This method is void and does not return the service's status.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            objService.m_lngGetRecodeCntInfo(objPrincipal, dtStartDate, dtEndDate, ref m_intRecordTotal, ref m_intYJZKRecord, ref m_intEJZKRecord, ref m_decimalLYL, ref m_intGXYRecord, ref m_intGXYVisitCnt, ref m_intGXYTJCnt, ref m_intTNBRecord, ref m_intTNBVisitCnt, ref m_intTNBTJCnt, ref m_intLRRecord, ref m_intLRTJCnt);
        }

        internal long m_lngGetSameHomeAddressFamilyRecord(string p_strCommunityCode, string p_strHomeAddress, out System.Data.DataTable p_dtRecord)
        {
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Called without a principal; passes the community code and home address to the
            // service and gets back a table.
            return objService.m_lngGetSameHomeAddressFamilyRecord(p_strCommunityCode, p_strHomeAddress, out p_dtRecord);
        }

        /// <summary>
        /// 按照健康档案编码插入档案建档计算器数据
        /// </summary>
        /// <param name="p_strInhabitantID">健康档案编码</param>
        /// <param name="p_strOperator">经办人编码</param>
        /// <returns></returns>
        public long m_lngInsertArchivesUtilizationRatio(string p_strInhabitantID, string p_strOperator)
        {
            // Passes the resident id and operator code to the service's
            // m_lngInsertArchivesUtilizationRatio.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngInsertArchivesUtilizationRatio(objPrincipal, p_strInhabitantID, p_strOperator);
        }

        /// <summary>
        /// 根据居民档案编码获取病人ID
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strPateientID"></param>
        /// <returns></returns>
        public long m_lngGetPatientIDByInhabitantID(string p_strInhabitantID, out string p_strPateientID)
        {
            // Returns the patient id for a resident id; the member-info reads keyed by patient id
            // use this kind of id.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetPatientIDByInhabitantID(objPrincipal, p_strInhabitantID, out p_strPateientID);
        }

        /// <summary>
        /// 根据病人ID获取最近一次高血压档案记录
        /// </summary>
        /// <param name="p_strPateientID"></param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        public long m_lngGetRecentGXYRecordByPatientID(string p_strPateientID, out System.Data.DataTable p_dtRecord)
        {
            // Reads a table for one patient id through the service's
            // m_lngGetRecentGXYRecordByPatientID.
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetRecentGXYRecordByPatientID(objPrincipal, p_strPateientID, out p_dtRecord);
        }
    }
}
