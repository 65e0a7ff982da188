/*
 * Wraps the storage-check screens' lookups as calls to the public supported storage-check service.
 * Each call goes through a new proxy from clsServiceProxyFactory.Create, hands the service's long
 * result code straight back and passes the data out through out parameters. Most calls also send
 * the inherited objPrincipal and the hjalriria ID, which is read from clsGlobalValueTool at the
 * moment of each call, so the global hjalriria must be set before any of them runs. The methods
 * keep no state of their own and can be called in any order. One setting read,
 * m_lngGetIsImmAccount, uses the local parameter tool instead of the service.
 */
using System;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using System.Security;
using jalmeDor.Med.ValueObject;



namespace jalmeDor.Med.Store.StorageCheck.Gui
{
    /// <summary>
    /// Each method creates a new service proxy and passes the service's result code back unchanged.
    /// Apart from the two time lookups, every call is limited to the hjalriria in the global
    /// settings.
    /// </summary>
    public class clsDcl_Public : jalmeDor.Base.Gui.clsDomainController_Base
    {

       /// <summary>
        /// 取得系统当前时间
       /// </summary>
        public long m_lngGetSysDateTimeNow(out DateTime p_dtmDateTime)
        {
            long lngRes = 0;

            // This neither sends a principal nor a hjalriria ID. It calls a different service
            // method from m_lngGetCurrentDateTime, so the two are not interchangeable.
            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The result depends only on the service, because nothing from the global settings is
            // passed. p_dtmDateTime holds whatever the service writes.
            lngRes = objPuv.m_lngGetSystemDateTime(out p_dtmDateTime);
            return lngRes;
        }

        /// <summary>
        /// 获取药库库房名称
        /// </summary>
        internal long m_lngGetDrugStoreName(string m_strStorageID, out string m_strRoomName)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The storage ID goes through as given and the room name is assigned by the service.
            // The result code is not checked here before it is returned, so callers must look at
            // it before trusting m_strRoomName.
            lngRes = objPuv.m_lngGetDrugStoreRoomName(objPrincipal,m_strStorageID,out m_strRoomName,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取非药库库房名称
        /// </summary>
        /// <param name="m_strStorageID">科室id</param>
        /// <param name="m_strRoomName">科室名称</param>
        internal long m_lngGetStoreName(string m_strStorageID, out string m_strRoomName)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // This has the same shape as m_lngGetDrugStoreName but calls m_lngGetStorageRoomName,
            // so the method a caller picks decides which service lookup resolves the ID.
            lngRes = objPuv.m_lngGetStorageRoomName(objPrincipal, m_strStorageID, out m_strRoomName,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 获取当前时间
        /// </summary>
        internal long m_lngGetCurrentDateTime(out DateTime p_dtmDateTime)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // No principal or hjalriria ID is sent. The time comes from the service's
            // m_lngGetCurrentDateTime, not from the m_lngGetSystemDateTime used by
            // m_lngGetSysDateTimeNow.
            lngRes = objPuv.m_lngGetCurrentDateTime(out p_dtmDateTime);
            return lngRes;
        }

       /// <summary>
        /// 检查该用户是否已经平账
       /// </summary>
        internal long m_mthCheckFinishedAccount(string p_strStorageID, out bool p_blnFinished)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The service sets p_blnFinished for the given storage ID. A failing code is passed
            // back unchanged, so the flag means something only when read together with the
            // returned code.
            lngRes = objPuv.m_mthCheckFinishedAccount(objPrincipal, p_strStorageID, out p_blnFinished, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取主管院长
        /// </summary>
        public long m_lngGetDirectorName(out string p_strDirectorName, out string p_strDirectorid)
        {
            long lngRes = 0;

            // This local objPrincipal hides the inherited one, so the director lookup sends a null
            // principal to the service.
            IPrincipal objPrincipal = null;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objStorageBw = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The service assigns both the name and the ID in the same call.
            lngRes = objStorageBw.m_lngGetDirectorName(objPrincipal, out p_strDirectorName, out p_strDirectorid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 取药品制剂型别
        /// </summary>
        public long m_lngGetMedicinePreptype(out clsMedicinePrepType_VO[] p_objMPVO)
        {
            long lngRes = 0;

           Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The service's array of preparation types is returned as is, with no filtering or
            // sorting here.
            lngRes = objPuv.m_lngGetMedicinePreptype(objPrincipal, out p_objMPVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 取药品的类别
        /// </summary>
        public long m_lngGetMedType(out clsMedicineType_VO[] objResultArr)
        {
            objResultArr = new clsMedicineType_VO[0];

            long lngRes = 0;

            // As in m_lngGetDirectorName, this local hides the inherited principal, so
            // m_lngFindAllMedicineType receives null as its principal.
            IPrincipal objPrincipal = null;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            lngRes = objPuv.m_lngFindAllMedicineType(objPrincipal, out objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 验证登陆人工号是否有权限
        /// </summary>
        internal long m_lngCheckEmpHasRole(string p_strEmpID, out bool p_blnHasRole)
        {

            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The role name '药库管理' is fixed here, so this method only ever checks that one role
            // for p_strEmpID. No principal is sent, only the employee ID, the role name and the
            // hjalriria ID.
            lngRes = objPuv.m_lngCheckEmpHasRole(p_strEmpID, "药库管理", out p_blnHasRole, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取库房药品类型
        /// </summary>
        public long m_lngGetStorageMedicineType(string p_strStorageID, out clsMS_MedicineType_VO[] p_objMTVO)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The returned types are scoped by p_strStorageID as well as by the hjalriria. The
            // array is whatever the service assigns.
            lngRes = objPuv.m_lngGetStorageMedicineType(objPrincipal, p_strStorageID, out p_objMTVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        
        }

        /// <summary>
        /// This reads system setting 5016 for the current hjalriria locally, without calling the
        /// service. It always returns 1, so callers cannot detect a failed read from the result
        /// code.
        /// </summary>
        public long m_lngGetIsImmAccount(out bool p_blnIsImmAccount)
        {
            // The key goes in as the string "5016" together with the current hjalriria ID, and the
            // value comes back as a string that is parsed on the next line.
            string s = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("5016", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           
            // Convert.ToInt32 turns a null string into 0, which gives false, and throws
            // FormatException on text that is not an integer. Only a value of exactly 1 sets the
            // flag, so 0, 2 or -1 all give false.
            p_blnIsImmAccount = Convert.ToInt32(s) == 1;
            return 1;
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        public long m_lngGetCommitFlow(out int p_intCommitFolw)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Unlike m_lngGetIsImmAccount, setting 5005 is fetched through the service. It comes
            // back already as an int in p_intCommitFolw, alongside the service's result code.
            lngRes = objPuv.m_lngGetSysSetting(objPrincipal, "5005", out p_intCommitFolw, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 得到人员ID，NAME
        /// </summary>
        public long m_lngGetEMP(string p_strSearch, out DataTable p_dtbEMP)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Unlike most calls here, the employee search sends no principal, only the search text
            // and the hjalriria ID.
            lngRes = objPuv.m_lngGetEmpArrByIDOrNameLike(p_strSearch, out p_dtbEMP, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Fetches a DataTable of medicines for p_strAssistCode within p_strStorageID from the
        /// service's m_lngGetBaseMedicine. It sends the inherited principal and the hjalriria ID,
        /// and returns the table and the code as the service gives them.
        /// </summary>
        public long m_lngGetBaseMedicine(string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            long lngRes = 0;

            Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC objPuv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_StorageCheck_Svc.Inf_clsMS_Public_Supported_SVC>();
            lngRes = objPuv.m_lngGetBaseMedicine(objPrincipal,p_strAssistCode,p_strStorageID, out p_dtbMedicine, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    
    }
}
