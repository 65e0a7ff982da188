/*
 * Passes outpatient adverse reaction card work and two related doctor lookups to remote services.
 * Each method builds a fresh proxy through clsServiceProxyFactory, makes one call and returns the
 * service's result unchanged. Card writes use Inf_clsMedBadnessCardSvc and card, drug and code
 * lookups use Inf_clsMedBadnessCardQuerySvc. The recipe check uses Inf_clsSvc_DoctorAssist_Query
 * and the ICD10 lookup uses Inf_clsSvc_Doctor_Query, and both of these also receive objPrincipal.
 * No state is kept between calls, so the methods can run in any order; the only shared input is
 * the hjalriria id, read from global info at the moment of each call.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Global.Item;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Doctor.Gui;
using jalmeDor.Opd.Doctor.Rpt.Gui;
using jalmeDor.Opd.Charge.Gui;

namespace jalmeDor.Opd.Doctor.Assist
{
    /// <summary>
    /// Adverse reaction card calls. Writes go through Inf_clsMedBadnessCardSvc, and searches and
    /// checks go through Inf_clsMedBadnessCardQuerySvc. Every method adds the current hjalriria id
    /// from global info and turns any exception into a logged 0 or false.
    /// </summary>
    public class clsDcl_MedBadnessCard : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Sends a new card to the service and returns, through p_strSeqId, whatever sequence id
        /// the service writes out. The audit, delete and code-check methods below each take a
        /// p_strSeqId string of their own.
        /// </summary>
        public long m_lngInserMedbadnessCard( jalmeDor.Opd.ValueObject.clsMedBadnessCardVO p_objMedBadnessCardVO, out string p_strSeqId)
        {
            long lngRes = 0;
            // p_strSeqId starts as an empty string rather than null. If the proxy cannot be
            // created or the global hjalriria object is missing, the exception is thrown before
            // the call, so the caller gets an empty id together with the 0 result.
            p_strSeqId = string.Empty;
            Inf_clsMedBadnessCardSvc objMedBadnessCardService = null; 
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                // The hjalriria id goes first here and in the update call, but last in audit and
                // delete. Keep each position matching its service signature.
                lngRes = objMedBadnessCardService.m_lngInserMedbadnessCard(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objMedBadnessCardVO, out p_strSeqId);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardSvc.m_lngInserMedbadnessCard)操作异常，" + objEx.ToString());
                // The exception is not rethrown. Its full ToString text, stack trace included,
                // goes to the log, and the caller sees the same 0 whether the proxy, the global
                // lookup or the remote call failed.
                return 0;
            }
            finally
            {
                // Runs on the success path and also after the catch block returns. It only drops
                // the local proxy reference.
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// Sends the whole card VO and no separate key, so the service must work out which stored
        /// card to change from the VO's own contents.
        /// </summary>
        public long m_lngUpdateMedbadnessCard(jalmeDor.Opd.ValueObject.clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            long lngRes = 0;
            Inf_clsMedBadnessCardSvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                lngRes = objMedBadnessCardService.m_lngUpdateMedbadnessCard(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objMedBadnessCardVO);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardSvc.m_lngUpdateMedbadnessCard)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// The audit status is passed as a plain int along with the auditor's id and name. This
        /// method does not range-check the status, so any value, including 0 or a negative number,
        /// reaches the service as is.
        /// </summary>
        public long m_lngAuditingMedbadnessCard(string p_strSeqId, int p_intAuditingStatus,string p_strAuditingEmpId, string p_strAuditingEmpName)
        {
            long lngRes = 0;
            Inf_clsMedBadnessCardSvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                lngRes = objMedBadnessCardService.m_lngAuditingMedbadnessCard(p_strSeqId, p_intAuditingStatus, p_strAuditingEmpId, p_strAuditingEmpName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardSvc.m_lngAuditingMedbadnessCard)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// Deletes the card named by p_strSeqId. A null or empty id is forwarded with no local
        /// check, and the service's result is returned unchanged.
        /// </summary>
        public long m_lngDeleteMedbadnessCard(string p_strSeqId)
        {
            long lngRes = 0;
            Inf_clsMedBadnessCardSvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                lngRes = objMedBadnessCardService.m_lngDeleteMedbadnessCard(p_strSeqId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardSvc.m_lngDeleteMedbadnessCard)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// The date range, patient card and audit flag all go straight to the query service.
        /// Nothing here checks that p_dtBegin is not after p_dtEnd, and p_strPatientCard may be
        /// null or empty.
        /// </summary>
        public long m_lngQueryMedbadnessCard(DateTime p_dtBegin, DateTime p_dtEnd, string p_strPatientCard, int p_intAuditing, out System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsMedBadnessCardVO> p_lstCard)
        {
            // Cleared first so that, when the call is never reached because the proxy or global
            // lookup throws, the caller sees a null list rather than an unassigned one.
            p_lstCard = null;
            long lngRes = 0;
            Inf_clsMedBadnessCardQuerySvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardQuerySvc>();
                lngRes = objMedBadnessCardService.m_lngQueryMedbadnessCard(p_dtBegin, p_dtEnd, p_strPatientCard, p_intAuditing, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstCard);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardQuerySvc.m_lngQueryMedbadnessCard)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// Searches drugs by the free-text key for use on a card. p_lstMed is nulled first, so a
        /// failure before the call leaves it null alongside the 0 result.
        /// </summary>
        public long m_lngMedBadnessCard_MedQuery(string p_strKey, out System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsMedBadnessCardMedVO> p_lstMed)
        {
            p_lstMed = null;
            long lngRes = 0;
            Inf_clsMedBadnessCardQuerySvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardQuerySvc>();
                lngRes = objMedBadnessCardService.m_lngMedBadnessCard_MedQuery(p_strKey, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstMed);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardQuerySvc.m_lngMedBadnessCard_MedQuery)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// 药品特殊用法
        /// </summary>
        public long m_lngMedBadnessCard_MedUsageQuery(string p_strItemId, string p_strKey, out System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsUsageType_VO> p_lstUsageId)
        {
            // Unlike the drug search, the usage lookup is narrowed by both the item id and the
            // key. p_lstUsageId starts null, and the service alone fills it.
            p_lstUsageId = null;
            long lngRes = 0;
            Inf_clsMedBadnessCardQuerySvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardQuerySvc>();
                lngRes = objMedBadnessCardService.m_lngMedBadnessCard_MedUsageQuery(p_strItemId, p_strKey, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstUsageId);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardQuerySvc.m_lngMedBadnessCard_MedUsageQuery)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// Returns the service's bool directly instead of a long status. A caller therefore gets
        /// false both when the service rejects the code and when any exception is caught below, and
        /// cannot tell the two apart.
        /// </summary>
        public bool m_blnCheckCode(string p_strSeqId, string p_strCode)
        {
            bool blnRes = false;
            Inf_clsMedBadnessCardQuerySvc objMedBadnessCardService = null;
            try
            {
                objMedBadnessCardService = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardQuerySvc>();
                blnRes = objMedBadnessCardService.m_blnCheckCode(p_strSeqId, p_strCode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardQuerySvc.m_blnCheckCode)操作异常，" + objEx.ToString());
                // Logs and then reports false for any exception, matching the initial value of
                // blnRes.
                return false;
            }
            finally
            {
                if (objMedBadnessCardService != null)
                {
                    objMedBadnessCardService = null;
                }
            }
            return blnRes;
        }
        /// <summary>
        /// The long return is the call status, while the existence answer comes back separately
        /// through blnResult. blnResult is preset to false, so a failure before the call reads as
        /// no record, and the answer should be trusted only when the returned status shows the call
        /// completed.
        /// </summary>
        public long m_lngGetIfRecordByRecipeID(string p_strRecipeID,out bool blnResult)
        {
            long lngRes = 0;
            blnResult = false;
            Inf_clsSvc_DoctorAssist_Query objQueryService = null;
            try
            {
                objQueryService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorAssist_Query>();
                // Unlike the card service calls, this query passes objPrincipal first, then the
                // recipe id, then the hjalriria id.
                lngRes = objQueryService.m_lngGetIfRecordByRecipeID(objPrincipal, p_strRecipeID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out blnResult);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsMedBadnessCardQuerySvc.m_lngGetIfRecordByRecipeID)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objQueryService != null)
                {
                    objQueryService = null;
                }
            }
            return lngRes;      
        }
        /// <summary>
        /// 调用医护接口：ICD10诊断；新增ICD10分类
        /// </summary>
        public long m_mthIllnessInfo3(string ID, out jalmeDor.Opd.ValueObject.clsICD10_VO[] objICD10_WM1, out jalmeDor.Opd.ValueObject.clsICD10_VO[] objICD10_WM2, out jalmeDor.Opd.ValueObject.clsICD10_VO[] objICD10_CM)
        {
            // The three ICD10 arrays, WM1, WM2 and CM, come back from one call. All three start as
            // null, and they stay null if the proxy or the global hjalriria lookup throws before
            // the service is reached.
            long lngRes = 0;
            objICD10_WM1 = null;
            objICD10_WM2 = null;
            objICD10_CM = null;
            Inf_clsSvc_Doctor_Query objQueryService = null;
            try
            {
                objQueryService = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                // ID is passed through unchanged, between objPrincipal and the hjalriria id. Each
                // out array is filled only by the service, so any of them may still be null after
                // a successful status.
                lngRes = objQueryService.m_mthIllnessInfo3(objPrincipal, ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  objICD10_WM1, out  objICD10_WM2, out objICD10_CM);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_Doctor_Query.m_mthIllnessInfo3)操作异常，" + objEx.ToString());
                return 0;
            }
            finally
            {
                if (objQueryService != null)
                {
                    objQueryService = null;
                }
            }
            return lngRes;      
        }
    }
}
