// 国家医保接口 188 的数据访问(控制器与 YBProjectApiProvider 经此读写本院数据):
// 本院业务数据经中间件 Ins.GZYBProjectApi.Svc (Inf_clsInsGZYBQuery / Inf_clsInsGZYBUpdate, 同 clsCtl_IpdManage 已用的接口名);
// 医保配置(t_sys_config)经 Ins.GDTraceCode.Svc 已有的 Svc_Query.m_lngGetYBConfig 读取.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class clsDcl_Common : clsDomainController_Base
    {
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig)
        {
            long lngRes = -1;
            p_dtConfig = null;
            Inf_clsInsYBConfigQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBConfigQuery>();
                lngRes = objSvc.m_lngGetYBConfig(p_strTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsYBConfigQuery.m_lngGetYBConfig 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetYBConfig(string p_strTypes, string p_strCode, out DataTable p_dtConfig)
        {
            long lngRes = -1;
            p_dtConfig = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetYBConfig(p_strTypes, p_strCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetYBConfig 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetYBDictItems(string p_strType, out DataTable p_dtDictItems)
        {
            long lngRes = -1;
            p_dtDictItems = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetYBDictItems(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDictItems);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetYBDictItems 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngEbillData(string p_strBeginDate, string p_strEndDate, string p_strEbillCode, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngEbillData(p_strBeginDate, p_strEndDate, p_strEbillCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngEbillData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetChargeInfoByID(string p_strRegisterID, int p_intType, int p_intSearchType, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetChargeInfoByID(p_strRegisterID, p_intType, p_intSearchType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetChargeInfoByID 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetChargePatients(string p_strBeginTime, string p_strEndTime, string p_strInPatientID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetChargePatients(p_strBeginTime, p_strEndTime, p_strInPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetChargePatients 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetDeptData(out DataTable p_dtDeptData)
        {
            long lngRes = -1;
            p_dtDeptData = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetDeptData(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDeptData);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetDeptData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetEmpData(out DataTable p_dtEmpData)
        {
            long lngRes = -1;
            p_dtEmpData = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetEmpData(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtEmpData);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetEmpData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetEmrDataByCaseId(string p_strCaseID, string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetEmrDataByCaseId(p_strCaseID, p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetEmrDataByCaseId 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetGZApiRegisterRecord(string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetGZApiRegisterRecord(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetGZApiRegisterRecord 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetIcdYBVersion(string p_strICDCode, out string p_strYbCode, out string p_strYbName)
        {
            long lngRes = -1;
            p_strYbCode = string.Empty;
            p_strYbName = string.Empty;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetIcdYBVersion(p_strICDCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strYbCode, out p_strYbName);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetIcdYBVersion 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetInsICDInfo(string p_strICDCode, string p_strType, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetInsICDInfo(p_strICDCode, p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetInsICDInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetIpdRegDetail(string p_strRegisterID, List<string> p_lstChargeItemID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetIpdRegDetail(p_strRegisterID, p_lstChargeItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetIpdRegDetail 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, ref Hashtable p_hasYBCatCode)
        {
            long lngRes = -1;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetItemRailwayCatCode(p_lstItemID, ref p_hasYBCatCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetItemRailwayCatCode 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetMedicalRecordDetail(string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetMedicalRecordDetail(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetMedicalRecordDetail 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetOprtIcdInfo(out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetOprtIcdInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetOprtIcdInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetOrderPenoByRegID(string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetOrderPenoByRegID(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetOrderPenoByRegID 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetRecipeInfo(string p_strRecipeID, out DataTable p_dtRecipe, out DataTable p_dtICD)
        {
            long lngRes = -1;
            p_dtRecipe = null;
            p_dtICD = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetRecipeInfo(p_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtRecipe, out p_dtICD);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetRecipeInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetRegisterData(string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetRegisterData(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetRegisterData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetRepDetail(List<string> p_lstItemID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetRepDetail(p_lstItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetRepDetail 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetSetlRecords(string p_strSelectType, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetSetlRecords(p_strSelectType, p_strBeginDate, p_strEndDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetSetlRecords 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetYBZYChargeRecord(string p_strRegisterID, string p_strMdtrtID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngGetYBZYChargeRecord(p_strRegisterID, p_strMdtrtID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngGetYBZYChargeRecord 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngLoadDeptNationalData(string p_strDeptID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngLoadDeptNationalData(p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngLoadDeptNationalData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngLoadEmpNationalData(out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngLoadEmpNationalData(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngLoadEmpNationalData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngLoadEmpNationalData(string p_strEmpID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsInsGZYBQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = objSvc.m_lngLoadEmpNationalData(p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBQuery.m_lngLoadEmpNationalData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngModifyEmrUploadStatus(string p_strMdtrtID, int p_intEmrType, int p_intStatus)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngModifyEmrUploadStatus(p_strMdtrtID, p_intEmrType, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngModifyEmrUploadStatus 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngModifyZYYBRegisterInfo(string p_strRegisterID, RequestApi2403_Vo p_objRequest)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngModifyZYYBRegisterInfo(p_strRegisterID, p_objRequest, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngModifyZYYBRegisterInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngModifyZYYBRegisterStatus(string p_strRegisterID, string p_strMdtrtID, string p_strStatus)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngModifyZYYBRegisterStatus(p_strRegisterID, p_strMdtrtID, p_strStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngModifyZYYBRegisterStatus 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveChargeItem(string p_strRegisterID, string p_strMdtrtID, List<ResponseApi2301_result_Vo> p_lstResult)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveChargeItem(p_strRegisterID, p_strMdtrtID, p_lstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveChargeItem 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveDeptEmpNationalData(string p_strDeptID, string p_strNationalCode, string p_strNationalName)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveDeptEmpNationalData(p_strDeptID, p_strNationalCode, p_strNationalName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveDeptEmpNationalData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveEmpNationalData(string p_strEmpID, string p_strNationalCode, string p_strNationalName)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveEmpNationalData(p_strEmpID, p_strNationalCode, p_strNationalName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveEmpNationalData 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveYBApiChargeInfo(string p_strID, int p_intType, ResponseApi2207_Vo p_objResponse, string p_strInsuplcAdmdvs)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveYBApiChargeInfo(p_strID, p_intType, p_objResponse, p_strInsuplcAdmdvs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveYBApiChargeInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveYBApiChargeInfo(string p_strID, int p_intType, ResponseApi2304_Vo p_objResponse)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveYBApiChargeInfo(p_strID, p_intType, p_objResponse, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveYBApiChargeInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveZYYBRegisterInfo(string p_strRegisterID, string p_strMdtrtID, RequestApi2401_Vo p_objRequest, string p_strInsuplcAdmdvs)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveZYYBRegisterInfo(p_strRegisterID, p_strMdtrtID, p_objRequest, p_strInsuplcAdmdvs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveZYYBRegisterInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngSaveZYYBRegisterInfo_NORVELIX(string p_strRegisterID, string p_strMdtrtID, string p_strMedType, string p_strICDCode, string p_strICDName, string p_strRecipeID, RequestApi2201_Vo p_objRequest)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngSaveZYYBRegisterInfo_NORVELIX(p_strRegisterID, p_strMdtrtID, p_strMedType, p_strICDCode, p_strICDName, p_strRecipeID, p_objRequest, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngSaveZYYBRegisterInfo_NORVELIX 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngUpdatePChargeNoSend(string p_strRegisterID)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngUpdatePChargeNoSend(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngUpdatePChargeNoSend 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngUpdatePChargeSendflag(string p_strRegisterID, List<string> p_lstSerial, int p_intSendFlag)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngUpdatePChargeSendflag(p_strRegisterID, p_lstSerial, p_intSendFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngUpdatePChargeSendflag 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngUpdatePatientInsuplcAdmdvsByIdcard(string p_strIDCard, string p_strInsuplcAdmdvs)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngUpdatePatientInsuplcAdmdvsByIdcard(p_strIDCard, p_strInsuplcAdmdvs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngUpdatePatientInsuplcAdmdvsByIdcard 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_lngUpdateRecipeInsSerialNO(string p_strRecipeID, string p_strSerialNO, string p_strIndiID)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_lngUpdateRecipeInsSerialNO(p_strRecipeID, p_strSerialNO, p_strIndiID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_lngUpdateRecipeInsSerialNO 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_mthSaveHttpLog(string p_strInfno, string p_strUrl, string p_strMsgID, string p_strLabel, string p_strHostName, string p_strHostMac, string p_strHostIp)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_mthSaveHttpLog(p_strInfno, p_strUrl, p_strMsgID, p_strLabel, p_strHostName, p_strHostMac, p_strHostIp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_mthSaveHttpLog 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        public long m_mthUpdateCancelCharge(string p_strRecipeID, string p_strMdtrtID)
        {
            long lngRes = -1;
            Inf_clsInsGZYBUpdate objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                lngRes = objSvc.m_mthUpdateCancelCharge(p_strRecipeID, p_strMdtrtID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件 Inf_clsInsGZYBUpdate.m_mthUpdateCancelCharge 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 医保配置查询(Ins.GDTraceCode.Svc.dll 的 Svc_Query): t_sys_config 某类配置 code_vchr, value_vchr
    /// </summary>
    [ComImport("Ins.GDTraceCode.Svc.dll", "jalmeDor.Ins.GDTraceCode.Svc.Svc_Query")]
    public interface Inf_clsInsYBConfigQuery
    {
        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig);
    }

    /// <summary>
    /// 国家医保接口中间件查询(Ins.GZYBProjectApi.Svc.dll)
    /// </summary>
    [ComImport("Ins.GZYBProjectApi.Svc.dll", "jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query")]
    public interface Inf_clsInsGZYBQuery
    {
        long m_mthGetDepartmentByUserID(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetYBConfig(string p_strTypes, string p_strCode, string p_strHjalririaID, out DataTable p_dtConfig);
        long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable p_dtDictItems);
        long m_lngEbillData(string p_strBeginDate, string p_strEndDate, string p_strEbillCode, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetChargeInfoByID(string p_strRegisterID, int p_intType, int p_intSearchType, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetChargePatients(string p_strBeginTime, string p_strEndTime, string p_strInPatientID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetDeptData(string p_strHjalririaID, out DataTable p_dtDeptData);
        long m_lngGetEmpData(string p_strHjalririaID, out DataTable p_dtEmpData);
        long m_lngGetEmrDataByCaseId(string p_strCaseID, string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetGZApiRegisterRecord(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetIcdYBVersion(string p_strICDCode, string p_strHjalririaID, out string p_strYbCode, out string p_strYbName);
        long m_lngGetInsICDInfo(string p_strICDCode, string p_strType, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetIpdRegDetail(string p_strRegisterID, List<string> p_lstChargeItemID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, ref Hashtable p_hasYBCatCode, string p_strHjalririaID);
        long m_lngGetMedicalRecordDetail(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetOprtIcdInfo(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetOrderPenoByRegID(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtRecipe, out DataTable p_dtICD);
        long m_lngGetRegisterData(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetRepDetail(List<string> p_lstItemID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetSetlRecords(string p_strSelectType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetYBZYChargeRecord(string p_strRegisterID, string p_strMdtrtID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngLoadDeptNationalData(string p_strDeptID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngLoadEmpNationalData(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngLoadEmpNationalData(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtResult);
    }

    /// <summary>
    /// 国家医保接口中间件更新(Ins.GZYBProjectApi.Svc.dll)
    /// </summary>
    [ComImport("Ins.GZYBProjectApi.Svc.dll", "jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Update")]
    public interface Inf_clsInsGZYBUpdate
    {
        long m_lngModifyEmrUploadStatus(string p_strMdtrtID, int p_intEmrType, int p_intStatus, string p_strHjalririaID);
        long m_lngModifyZYYBRegisterInfo(string p_strRegisterID, RequestApi2403_Vo p_objRequest, string p_strHjalririaID);
        long m_lngModifyZYYBRegisterStatus(string p_strRegisterID, string p_strMdtrtID, string p_strStatus, string p_strHjalririaID);
        long m_lngSaveChargeItem(string p_strRegisterID, string p_strMdtrtID, List<ResponseApi2301_result_Vo> p_lstResult, string p_strHjalririaID);
        long m_lngSaveDeptEmpNationalData(string p_strDeptID, string p_strNationalCode, string p_strNationalName, string p_strHjalririaID);
        long m_lngSaveEmpNationalData(string p_strEmpID, string p_strNationalCode, string p_strNationalName, string p_strHjalririaID);
        long m_lngSaveYBApiChargeInfo(string p_strID, int p_intType, ResponseApi2207_Vo p_objResponse, string p_strInsuplcAdmdvs, string p_strHjalririaID);
        long m_lngSaveYBApiChargeInfo(string p_strID, int p_intType, ResponseApi2304_Vo p_objResponse, string p_strHjalririaID);
        long m_lngSaveZYYBRegisterInfo(string p_strRegisterID, string p_strMdtrtID, RequestApi2401_Vo p_objRequest, string p_strInsuplcAdmdvs, string p_strHjalririaID);
        long m_lngSaveZYYBRegisterInfo_NORVELIX(string p_strRegisterID, string p_strMdtrtID, string p_strMedType, string p_strICDCode, string p_strICDName, string p_strRecipeID, RequestApi2201_Vo p_objRequest, string p_strHjalririaID);
        long m_lngUpdatePChargeNoSend(string p_strRegisterID, string p_strHjalririaID);
        long m_lngUpdatePChargeSendflag(string p_strRegisterID, List<string> p_lstSerial, int p_intSendFlag, string p_strHjalririaID);
        long m_lngUpdatePatientInsuplcAdmdvsByIdcard(string p_strIDCard, string p_strInsuplcAdmdvs, string p_strHjalririaID);
        long m_lngUpdateRecipeInsSerialNO(string p_strRecipeID, string p_strSerialNO, string p_strIndiID, string p_strHjalririaID);
        long m_mthSaveHttpLog(string p_strInfno, string p_strUrl, string p_strMsgID, string p_strLabel, string p_strHostName, string p_strHostMac, string p_strHostIp, string p_strHjalririaID);
        long m_mthUpdateCancelCharge(string p_strRecipeID, string p_strMdtrtID, string p_strHjalririaID);
        long m_lngSaveUploadStatus4101(string p_strSetlID, string p_strMdtrtID, string p_strUploadStatus, string p_strSetlListID, string p_strErrMsg, string p_strHjalririaID);
        long m_lngSaveUploadLog(InsUploadLog_Vo p_objLog, string p_strHjalririaID);
    }
}
