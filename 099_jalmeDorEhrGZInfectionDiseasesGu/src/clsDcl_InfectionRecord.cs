/*
 * Gives GUI code a client-side layer over two middleware services. Region, dictionary, recipe,
 * register and report lookups go to Inf_clsInfectionRecordSvc. Saving or updating a
 * clsInfectionReport_Vo goes to clsGZinfectionRecord_Update_Svc. Each method makes its own proxy
 * through clsServiceProxyFactory.Create, forwards its arguments unchanged and returns the
 * service's long result with any out DataTable or id. No state is shared between methods, so they
 * can be called in any order. Exceptions are caught, logged through clsLogText and turned into a
 * return of 0.
 */
using System;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    public class clsDcl_InfectionRecord : clsDomainController_Base
    {
        /// <summary>
        /// Takes no filter, so the service alone decides which provinces come back.
        /// </summary>
        public long m_GetAllProvince(out DataTable m_ProvinceList)
        {
            m_ProvinceList = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetAllProvince(out m_ProvinceList);
            }
            catch (Exception error)
            {
                // The logger is created only inside the catch, so a successful call allocates
                // none.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetAllProvince操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            // The service's return value passes through unchanged; a 0 here means either that the
            // service returned 0 or that an exception was logged, and the caller cannot tell the
            // two apart.
            return lngRes;
        }

        /// <summary>
        /// The city, area and town lookups each take one key string and fill one DataTable; nothing
        /// here ties their results together, so taking the key for the next level from the previous
        /// table is left to the caller.
        /// </summary>
        public long m_lngGetAllCity(string p_Province, out DataTable m_dtCity)
        {
            m_dtCity = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetAllCity(p_Province, out m_dtCity);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetAllCity操作异常，" + error.Message);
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

        public long m_lngGetAllArea(string p_CityId, out DataTable p_dtArea)
        {
            p_dtArea = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetAllArea(p_CityId, out p_dtArea);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetAllArea操作异常，" + error.Message);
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

        /// <summary>
        /// Forwards p_Code to the service's m_lngGetAllTown, while callers reach it through this
        /// wrapper's own name m_lngGetAllTowm.
        /// </summary>
        public long m_lngGetAllTowm(string p_Code, out DataTable p_dtTown)
        {
            p_dtTown = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetAllTown(p_Code, out p_dtTown);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetAllTown操作异常，" + error.Message);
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

        /// <summary>
        /// Only p_strHjalririaID is forwarded; the dictionary rows are whatever m_lngGetInfectDict
        /// returns for that value.
        /// </summary>
        public long m_GetInfectDict(string p_strHjalririaID, out DataTable dtInfectDict)
        {
            dtInfectDict = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetInfectDict(p_strHjalririaID, out dtInfectDict);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetInfectDict操作异常，" + error.Message);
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
        
        public  long m_GetInfectDictType(string  p_strHjalririaID, out DataTable p_dtInfdictType)
        {
            p_dtInfdictType = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetInfDictType(p_strHjalririaID, out p_dtInfdictType);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetInfectDict操作异常，" + error.Message);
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

        /// <summary>
        /// Differs from m_GetInfectDictType only in also forwarding p_typecode and in calling
        /// m_lngGetInfDictType_1 instead of m_lngGetInfDictType; both fill an out table named
        /// p_dtInfdictType.
        /// </summary>
        public long m_GetInfectDictTpe_1(string p_typecode, string p_strHjalririaID, out DataTable p_dtInfdictType)
        {
            p_dtInfdictType = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetInfDictType_1(p_typecode, p_strHjalririaID, out p_dtInfdictType);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetInfectDict操作异常，" + error.Message);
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

        /// <summary>
        /// Sends the recipe id, p_strHjalririaID and the patient id in that order; all three are
        /// strings, so a swapped order still compiles and reaches the service.
        /// </summary>
        public long m_GetRecipeInfo(string m_strOutPatrecipeID, string p_strHjalririaID, string p_strpatientid, out DataTable p_RecipeInfo)
        {
            p_RecipeInfo = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetRecipeInfo(m_strOutPatrecipeID, p_strHjalririaID,p_strpatientid, out p_RecipeInfo);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetRecipeInfo操作异常，" + error.Message);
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
        /// <summary>
        /// Forwards to the service's m_lngGetIpdRegisterInfo, with its three string arguments in
        /// the same order as m_GetRecipeInfo.
        /// </summary>
        public long m_GetRegisterInfo(string p_strRegisterID, string p_strHjalririaID,string p_strpatientid, out DataTable p_Register)
        {
            p_Register = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetIpdRegisterInfo(p_strRegisterID, p_strHjalririaID,p_strpatientid, out p_Register);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_GetIpdRegisterInfo操作异常，" + error.Message);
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

        /// <summary>
        /// Saving and updating a report both go through clsGZinfectionRecord_Update_Svc, while
        /// every read in this class uses Inf_clsInfectionRecordSvc.
        /// </summary>
        public long m_SaveInfectionReport(clsInfectionReport_Vo p_objRecord, string p_strHjalririaId, out long p_lngSeqId)
        {
            // p_lngSeqId starts at 0, so after an exception the caller sees a sequence id of 0
            // next to a return of 0, unless the service set it first; check the return before
            // using the id.
            p_lngSeqId = 0;
            long lngRes = 0;
            clsGZinfectionRecord_Update_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<clsGZinfectionRecord_Update_Svc>();
                lngRes = objWSSvc.m_mthSaveInfectionReport(p_objRecord, p_strHjalririaId, out p_lngSeqId);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_mthSaveInfectionReport操作异常，" + error.Message);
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

        /// <summary>
        /// No out value here: the record object is sent as is, and the long result from the service
        /// is the only sign of success.
        /// </summary>
        public long m_UpdateInfectionReport(clsInfectionReport_Vo p_objRecord, string p_strHjalririaId)
        {
            long lngRes = 0;
            clsGZinfectionRecord_Update_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<clsGZinfectionRecord_Update_Svc>();
                lngRes = objWSSvc.m_mthUpdateInfectionReport(p_objRecord, p_strHjalririaId);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_mthUpdateInfectionReport操作异常，" + error.Message);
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

        /// <summary>
        /// The patient name and both time bounds are plain strings; an empty name or bound is
        /// forwarded unchanged, and what it matches is decided by the service.
        /// </summary>
        public long m_lngGetInfectionShowList(string p_strPatientName,string begintime,string endtime, string p_strHjalririaID,out DataTable dtInfShowList)
        {
            dtInfShowList = null;
            long lngRes=0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetInfectionShowList(p_strPatientName,begintime,endtime, p_strHjalririaID, out dtInfShowList);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetInfectionShowList操作异常，" + error.Message);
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
        
        /// <summary>
        /// Reads the rows for p_strReportId into dtInfreport; this class keeps no copy, so a later
        /// m_UpdateInfectionReport call is independent and sends whatever clsInfectionReport_Vo the
        /// caller passes.
        /// </summary>
        public long m_lngGetInfectionByReportId(string p_strReportId, string p_strHjalririaID, out DataTable dtInfreport)
        {
            dtInfreport = null;
            long lngRes = 0;
            Inf_clsInfectionRecordSvc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordSvc>();
                lngRes = objWSSvc.m_lngGetInfectionByReportId(p_strReportId, p_strHjalririaID, out dtInfreport);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetInfectionByReportId操作异常，" + error.Message);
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
    }
}
